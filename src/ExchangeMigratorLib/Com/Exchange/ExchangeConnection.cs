using System;
using Microsoft.Exchange.WebServices.Data;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorLib.Com.Exchange
{
  /// <summary>
  /// Builds the connection to the source Exchange server from the saved settings.
  /// </summary>
  public static class ExchangeConnection
  {
    /// <summary>
    /// The location as typed, or with the standard path http(s)://location/EWS/exchange.asmx.
    /// </summary>
    public static string GetServiceUrl(string location, bool useStandardPath, bool useSsl)
    {
      return useStandardPath ? string.Format("{0}://{1}/EWS/exchange.asmx", useSsl ? "https" : "http", location) : location;
    }

    /// <summary>
    /// A service acting as the mailbox that mailboxId names in the idType given.
    /// </summary>
    public static ExchangeService Create(ConnectingIdType idType, string mailboxId)
    {
      MigratorSettings settings = MigratorSettings.Instance;
      var service = new ExchangeService(settings.ExchangeServerVersion);
      service.Credentials = settings.ExchangeServerUseDomainForLogin
        ? new WebCredentials(settings.ExchangeServerAdminUsername, settings.ExchangeServerAdminPassword, settings.ExchangeServerAdminDomain)
        : new WebCredentials(settings.ExchangeServerAdminUsername, settings.ExchangeServerAdminPassword);
      service.Url = new Uri(GetServiceUrl(settings.ExchangeServerLocation, settings.ExchangeServerUseStandardPath,
        settings.ExchangeServerUseSsl));
      service.ImpersonatedUserId = new ImpersonatedUserId(idType, mailboxId);
      return service;
    }
  }
}
