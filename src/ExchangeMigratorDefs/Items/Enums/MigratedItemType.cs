/*
 * Recipient kinds; migration creates a group for DistributionGroup, else a user.
 */
namespace Zaltavex.ExchangeMigratorDefs.Items.Enums
{
  public enum MigratedItemType
  {
    Mailbox,
    DistributionGroup,
    Room,
    Equipment,
    ArchiveMailbox
  }
}
