using System;

namespace Zaltavex.ExchangeMigratorDefs.Exceptions
{
  /// <summary>
  /// A failure of the user interface's own resources, such as the language file.
  /// </summary>
  public class GuiException : Exception
  {
    public GuiException(string message)
      : base(message)
    {
    }
  }
}
