/*
 * Logs in and reads the mail store path using a client built from the values passed in, not the
 * saved settings. Success is set only after both calls return, so a thrown error leaves it false.
 */
using System.Collections.Generic;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.Com.Access
{
  /// <summary>
  /// Logs in to the ZaltaVex server and retrieves its mail store path.
  /// </summary>
  public class ZaltaVexRetrieveValueAsync : AsyncOperationBase
  {
    private readonly ZaltaVexClient m_client;

    public ZaltaVexRetrieveValueAsync(string user, string domain, string password, bool loginWithEmail, string location, int port, bool useSsl)
    {
      m_client = new ZaltaVexClient(user, domain, password, loginWithEmail, location, port, useSsl);
    }

    public bool Success { get; private set; }
    public string MailPath { get; private set; }

    protected override void DoWork(List<string> errorMessages)
    {
      m_client.Login();
      MailPath = m_client.GetMailPath();
      Success = true;
    }
  }
}
