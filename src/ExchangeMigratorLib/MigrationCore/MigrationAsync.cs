using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Microsoft.Exchange.WebServices.Data;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Items.Base;
using Zaltavex.ExchangeMigratorDefs.Items.Enums;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Com.Access;
using Zaltavex.ExchangeMigratorLib.Com.Exchange;
using Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorLib.MigrationCore
{
  /// <summary>
  /// The migration, read from the saved settings alone: creates the domains, users and groups on
  /// the ZaltaVex server and copies each selected mailbox's folders, with the messages received
  /// since 1 January of the start year, as MIME into mail path/domain/user/folder path. Public
  /// folders go to mail path/domain/#public. A failing item is logged and recorded, and the run
  /// goes on with the next.
  /// </summary>
  public class MigrationAsync : AsyncOperationBase
  {
    private const string c_publicFolder = "#public";
    private const int c_pageSize = 50;

    private readonly MigratorSettings m_settings = MigratorSettings.Instance;
    private int m_stepsDone;
    private int m_steps;

    /// <summary>
    /// Raised on the thread that began the migration, before each step, with the step's text.
    /// </summary>
    public event ProgressChangedEventHandler ProgressChanged;

    protected override void DoWork(List<string> errorMessages)
    {
      Registrator.Instance.Open();
      try
      {
        ZaltaVexClient target = ZaltaVexClient.FromSettings();
        target.Login();

        bool publicFolders = m_settings.PublicFoldersMigration != PublicFoldersMigrationType.Disabled;
        var domains = new List<string>();
        var items = new List<KeyValuePair<string, ItemBase>>();
        foreach (MigratedDomain domain in m_settings.FoundDomains.Values)
        {
          if (domain.SelectedItems.Count != 0 || m_settings.CreateEmptyDomains ||
              publicFolders && domain.Name == m_settings.PublicFoldersTargetDomain)
          {
            domains.Add(domain.Name);
          }

          foreach (ItemBase item in domain.SelectedItems)
          {
            items.Add(new KeyValuePair<string, ItemBase>(domain.Name, item));
          }
        }

        m_steps = domains.Count + items.Count + (publicFolders ? 1 : 0);
        foreach (string domain in domains)
        {
          Step(string.Format("Creating domain {0}", domain), () =>
          {
            target.CreateDomain(domain);
            Registrator.Instance.RegisterDomain(domain);
          });
        }

        foreach (KeyValuePair<string, ItemBase> item in items)
        {
          Step(string.Format("Migrating {0}", item.Value.SourceAddress), () => MigrateItem(target, item.Key, item.Value));
        }

        if (publicFolders)
        {
          Step(string.Format("Migrating public folders of {0}", m_settings.ExchangeSourcePublicFoldersAddress),
            () => MigratePublicFolders(domains));
        }
      }
      finally
      {
        Registrator.Instance.Close();
      }
    }

    /// <summary>
    /// Reports and runs one step; its failure is logged and recorded instead of ending the run.
    /// </summary>
    private void Step(string text, Action step)
    {
      Logger.Instance.Log(text, LogLevel.Normal);
      int percent = m_stepsDone++ * 100 / m_steps;
      m_asyncOperation.Post(delegate
      {
        ProgressChangedEventHandler handler = ProgressChanged;
        if (handler != null)
        {
          handler(this, new ProgressChangedEventArgs(percent, text));
        }
      }, null);

      try
      {
        step();
      }
      catch (Exception e)
      {
        Logger.Instance.Log(string.Format("{0} failed: {1}", text, e.Message), LogLevel.Errors);
        Registrator.Instance.RegisterFailure(text, e.Message);
      }
    }

    private void MigrateItem(ZaltaVexClient target, string domain, ItemBase item)
    {
      string name = item.SourceAddress.Substring(0, item.SourceAddress.IndexOf('@'));
      if (item.Type == MigratedItemType.DistributionGroup)
      {
        target.CreateGroup(domain, name);
        Registrator.Instance.RegisterGroup(item.SourceAddress);
        return;
      }

      target.CreateUser(domain, name);
      Registrator.Instance.RegisterUser(item.SourceAddress);

      ConnectingIdType idType = m_settings.ExchangeServerImpersonificationType;
      string mailboxId = idType == ConnectingIdType.SID ? item.Sid
        : idType == ConnectingIdType.PrincipalName ? item.PrincipalName
        : item.SourceAddress;
      ExchangeService service = ExchangeConnection.Create(idType, mailboxId);
      CopyFolders(service, Folder.Bind(service, WellKnownFolderName.MsgFolderRoot).Id,
        Path.Combine(m_settings.ZaltavexServerMailPath, domain, name));
    }

    /// <summary>
    /// All in one: every public folder goes to the target domain. Each in its own: a top-level
    /// folder named like a migrated domain goes to that domain, the rest to the target domain.
    /// </summary>
    private void MigratePublicFolders(List<string> domains)
    {
      ExchangeService service = ExchangeConnection.Create(ConnectingIdType.SmtpAddress, m_settings.ExchangeSourcePublicFoldersAddress);
      string targetPath = Path.Combine(m_settings.ZaltavexServerMailPath, m_settings.PublicFoldersTargetDomain, c_publicFolder);
      foreach (Folder folder in GetChildFolders(service, Folder.Bind(service, WellKnownFolderName.PublicFoldersRoot).Id))
      {
        if (m_settings.PublicFoldersMigration == PublicFoldersMigrationType.MultipleDomains &&
            domains.Exists(domain => string.Equals(domain, folder.DisplayName, StringComparison.OrdinalIgnoreCase)))
        {
          CopyFolder(service, folder, Path.Combine(m_settings.ZaltavexServerMailPath, folder.DisplayName, c_publicFolder));
        }
        else
        {
          CopyFolder(service, folder, Path.Combine(targetPath, folder.DisplayName));
        }
      }
    }

    private void CopyFolders(ExchangeService service, FolderId parentId, string targetPath)
    {
      foreach (Folder folder in GetChildFolders(service, parentId))
      {
        CopyFolder(service, folder, Path.Combine(targetPath, folder.DisplayName));
      }
    }

    /// <summary>
    /// Copies the folder's messages into targetPath, then its subfolders below it. A message that
    /// fails is recorded and the others are still copied.
    /// </summary>
    private void CopyFolder(ExchangeService service, Folder folder, string targetPath)
    {
      Directory.CreateDirectory(targetPath);
      var since = new SearchFilter.IsGreaterThanOrEqualTo(ItemSchema.DateTimeReceived, new DateTime(m_settings.ExchangeServerStartYear, 1, 1));
      var view = new ItemView(c_pageSize);
      int copied = 0;
      int number = 0;
      FindItemsResults<Item> results;
      do
      {
        results = service.FindItems(folder.Id, since, view);
        foreach (Item item in results.Items)
        {
          string file = Path.Combine(targetPath, string.Format("{0}.eml", ++number));
          try
          {
            item.Load(new PropertySet(ItemSchema.MimeContent));
            File.WriteAllBytes(file, item.MimeContent.Content);
            copied++;
            Logger.Instance.Log(string.Format("Message received {0} copied to {1}", item.DateTimeReceived, file), LogLevel.Debug);
          }
          catch (Exception e)
          {
            Logger.Instance.Log(string.Format("Message {0} failed: {1}", file, e.Message), LogLevel.Errors);
            Registrator.Instance.RegisterFailure(file, e.Message);
          }
        }

        view.Offset += results.Items.Count;
      }
      while (results.MoreAvailable);

      Logger.Instance.Log(string.Format("Folder {0}: {1} messages", targetPath, copied), LogLevel.Low);
      Registrator.Instance.RegisterFolder(targetPath, copied);
      CopyFolders(service, folder.Id, targetPath);
    }

    private static IEnumerable<Folder> GetChildFolders(ExchangeService service, FolderId parentId)
    {
      var view = new FolderView(c_pageSize);
      FindFoldersResults results;
      do
      {
        results = service.FindFolders(parentId, view);
        foreach (Folder folder in results.Folders)
        {
          yield return folder;
        }

        view.Offset += results.Folders.Count;
      }
      while (results.MoreAvailable);
    }
  }
}
