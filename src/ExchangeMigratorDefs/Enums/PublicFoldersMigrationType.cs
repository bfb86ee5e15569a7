namespace Zaltavex.ExchangeMigratorDefs.Enums
{
  /// <summary>
  /// DontMigrate and AllFoldersAsOne are the review page's names for Disabled and SingleDomain.
  /// </summary>
  public enum PublicFoldersMigrationType
  {
    Disabled,
    SingleDomain,
    MultipleDomains,
    DontMigrate = Disabled,
    AllFoldersAsOne = SingleDomain
  }
}
