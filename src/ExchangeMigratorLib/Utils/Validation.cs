/*
 * Sets the process-wide server certificate callback: ReWireValidation installs AcceptCertificate,
 * which returns true whatever errors are reported, and UnWireValidation clears it again.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Zaltavex.ExchangeMigratorLib.Utils
{
  /// <summary>
  /// Switches the process-wide server certificate check between "always trust" and normal.
  /// </summary>
  public static class Validation
  {
    public static void ReWireValidation()
    {
      ServicePointManager.ServerCertificateValidationCallback = AcceptCertificate;
    }

    public static void UnWireValidation()
    {
      // With no callback set, the framework's default certificate check applies again.
      ServicePointManager.ServerCertificateValidationCallback = null;
    }

    private static bool AcceptCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
      return true;
    }
  }
}
