using System.Collections.Generic;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.Com.Access
{
  /// <summary>
  /// Logs in to the ZaltaVex server with the saved target settings.
  /// </summary>
  public class ZaltaVexTestAsync : AsyncOperationBase
  {
    protected override void DoWork(List<string> errorMessages)
    {
      ZaltaVexClient.FromSettings().Login();
    }
  }
}
