using Zaltavex.ExchangeMigratorDefs.Items.Enums;

namespace Zaltavex.ExchangeMigratorDefs.Items.Base
{
  /// <summary>
  /// One recipient found in the directory, with the ids each impersonation type asks for.
  /// </summary>
  public class ItemBase
  {
    public string SourceAddress { get; set; }
    public MigratedItemType Type { get; set; }
    public string PrincipalName { get; set; }
    public string Sid { get; set; }
  }
}
