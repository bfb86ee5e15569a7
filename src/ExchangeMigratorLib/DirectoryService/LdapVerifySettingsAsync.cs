using System.Collections.Generic;
using System.DirectoryServices;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.DirectoryService
{
  /// <summary>
  /// Binds to the directory with the saved LDAP settings; a failed bind is the error message.
  /// </summary>
  public class LdapVerifySettingsAsync : AsyncOperationBase
  {
    /// <summary>
    /// LDAP:// + the saved location, with the saved account and authentication flags.
    /// </summary>
    internal static DirectoryEntry OpenDirectory()
    {
      MigratorSettings settings = MigratorSettings.Instance;
      return new DirectoryEntry("LDAP://" + settings.LdapLocation, settings.LdapUsername, settings.LdapPassword,
        settings.LdapAuthenticationTypes);
    }

    protected override void DoWork(List<string> errorMessages)
    {
      using (DirectoryEntry entry = OpenDirectory())
      {
        entry.RefreshCache();
      }
    }
  }
}
