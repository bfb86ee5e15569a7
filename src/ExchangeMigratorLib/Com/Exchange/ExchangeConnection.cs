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
    private const string c_standardPath = "/EWS/exchange.asmx";

    /// <summary>
    /// The location, with http(s):// when it has no scheme, and with the standard path
    /// /EWS/exchange.asmx added when it does not end with it already.
    /// </summary>
    public static string GetServiceUrl(string location, bool useStandardPath, bool useSsl)
    {
      string url = location.Contains("://") ? location : string.Format("{0}://{1}", useSsl ? "https" : "http", location);
      return useStandardPath && !url.EndsWith(c_standardPath, StringComparison.OrdinalIgnoreCase) ? url + c_standardPath : url;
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
