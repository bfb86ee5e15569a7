using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Items.Base;
using Zaltavex.ExchangeMigratorDefs.Items.Enums;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.DirectoryService
{
  /// <summary>
  /// Searches the directory for mail-enabled users and groups and fills FoundDomains with one
  /// domain per mail domain (the part after @), each holding its recipients.
  /// </summary>
  public class LdapFindUsersAndDomains : AsyncOperationBase
  {
    private const string c_filter = "(&(mail=*)(|(objectClass=user)(objectClass=group)))";

    // msExchRecipientTypeDetails values of resource mailboxes.
    private const long c_roomMailbox = 16;
    private const long c_equipmentMailbox = 32;

    // With a page size the search pages through every result instead of stopping at the
    // server's limit (1000 entries in Active Directory).
    private const int c_pageSize = 500;

    protected override void DoWork(List<string> errorMessages)
    {
      var domains = new Dictionary<string, MigratedDomain>(StringComparer.OrdinalIgnoreCase);

      using (DirectoryEntry entry = LdapVerifySettingsAsync.OpenDirectory())
      using (var searcher = new DirectorySearcher(entry, c_filter,
        new[] { "mail", "objectclass", "userprincipalname", "objectsid", "msexchrecipienttypedetails" }) { PageSize = c_pageSize })
      using (SearchResultCollection results = searcher.FindAll())
      {
        foreach (SearchResult result in results)
        {
          string address = (string)result.Properties["mail"][0];
          string domainName = address.Substring(address.IndexOf('@') + 1).ToLowerInvariant();

          MigratedDomain domain;
          if (!domains.TryGetValue(domainName, out domain))
          {
            domains.Add(domainName, domain = new MigratedDomain(domainName));
          }

          domain.Items.Add(new ItemBase
          {
            SourceAddress = address,
            Type = GetItemType(result),
            PrincipalName = First(result, "userprincipalname") as string,
            Sid = GetSid(First(result, "objectsid"))
          });
        }
      }

      MigratorSettings.Instance.FoundDomains.Clear();
      foreach (MigratedDomain domain in domains.Values)
      {
        MigratorSettings.Instance.FoundDomains.Add(domain.Name, domain);
      }
    }

    /// <summary>
    /// Null when the entry has no value; Mono gives no collection at all for a missing attribute.
    /// </summary>
    private static object First(SearchResult result, string name)
    {
      ResultPropertyValueCollection values = result.Properties[name];
      return values != null && values.Count != 0 ? values[0] : null;
    }

    private static MigratedItemType GetItemType(SearchResult result)
    {
      if (result.Properties["objectclass"].Contains("group"))
      {
        return MigratedItemType.DistributionGroup;
      }

      object details = First(result, "msexchrecipienttypedetails");
      long recipientType = details != null ? Convert.ToInt64(details) : 0;
      return recipientType == c_roomMailbox ? MigratedItemType.Room
        : recipientType == c_equipmentMailbox ? MigratedItemType.Equipment
        : MigratedItemType.Mailbox;
    }

    /// <summary>
    /// Active Directory gives the SID as bytes; a directory that keeps it as text gives the text.
    /// </summary>
    private static string GetSid(object value)
    {
      byte[] bytes = value as byte[];
      return bytes != null ? new SecurityIdentifier(bytes, 0).Value : value as string;
    }
  }
}
