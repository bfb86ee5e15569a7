/*
 * Tests impersonation by binding the given mailbox's Inbox. mailboxId must be in the form the
 * saved impersonation type expects (SMTP address, principal name or SID), and a failed bind is
 * thrown out of DoWork.
 */
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.Com.Exchange
{
  /// <summary>
  /// Opens the Inbox of one mailbox, impersonated with the saved impersonation type.
  /// </summary>
  public class ExchangeImpersonificationTestAsync : AsyncOperationBase
  {
    private readonly string m_mailboxId;

    public ExchangeImpersonificationTestAsync(string mailboxId)
    {
      m_mailboxId = mailboxId;
    }

    protected override void DoWork(List<string> errorMessages)
    {
      Folder.Bind(ExchangeConnection.Create(MigratorSettings.Instance.ExchangeServerImpersonificationType, m_mailboxId),
        WellKnownFolderName.Inbox);
    }
  }
}
