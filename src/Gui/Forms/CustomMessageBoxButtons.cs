/*
 * Bit flags naming message box buttons; combinations such as YesNo are formed with bitwise OR.
 */
namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  [System.Flags]
  public enum CustomMessageBoxButtons
  {
    Yes = 0x0001,
    No = 0x0002,
    Ok = 0x0004,
    YesNo = Yes | No,
    All = Yes | No | Ok
  }
}
