using System;
using System.IO;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons
{
  /// <summary>
  /// The record of one migration run: what was created, copied and what failed, written line by
  /// line to a report file beside the log. The figures stay readable after Close.
  /// </summary>
  public class Registrator
  {
    private StreamWriter m_writer;

    private Registrator()
    {
    }

    public static Registrator Instance
    {
      get { return Nested.instance; }
    }

    public string ReportFile
    {
      get { return Path.Combine(MigratorSettings.DataFolder, "report.txt"); }
    }

    public int DomainsCreated { get; private set; }
    public int UsersCreated { get; private set; }
    public int GroupsCreated { get; private set; }
    public int FoldersCopied { get; private set; }
    public int MessagesCopied { get; private set; }
    public int Failures { get; private set; }

    /// <summary>
    /// Starts a new record; the figures of an earlier run are cleared.
    /// </summary>
    public void Open()
    {
      Close();
      DomainsCreated = UsersCreated = GroupsCreated = FoldersCopied = MessagesCopied = Failures = 0;
      m_writer = new StreamWriter(ReportFile, false);
      m_writer.AutoFlush = true;
      Write("Migration started on {0}", DateTime.Now);
    }

    public void RegisterDomain(string name)
    {
      DomainsCreated++;
      Write("Domain created: {0}", name);
    }

    public void RegisterUser(string address)
    {
      UsersCreated++;
      Write("User created: {0}", address);
    }

    public void RegisterGroup(string address)
    {
      GroupsCreated++;
      Write("Group created: {0}", address);
    }

    public void RegisterFolder(string path, int messages)
    {
      FoldersCopied++;
      MessagesCopied += messages;
      Write("Folder copied: {0} ({1} messages)", path, messages);
    }

    public void RegisterFailure(string what, string reason)
    {
      Failures++;
      Write("FAILED: {0}: {1}", what, reason);
    }

    /// <summary>
    /// Ends the report with its totals; does nothing when no report is open.
    /// </summary>
    public void Close()
    {
      if (m_writer != null)
      {
        Write("Migration ended on {0}: {1} domains, {2} users, {3} groups created; {4} folders, {5} messages copied; {6} failures",
          DateTime.Now, DomainsCreated, UsersCreated, GroupsCreated, FoldersCopied, MessagesCopied, Failures);
        m_writer.Dispose();
        m_writer = null;
      }
    }

    private void Write(string format, params object[] args)
    {
      m_writer.WriteLine(format, args);
    }

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit
      static Nested()
      {
      }

      internal static readonly Registrator instance = new Registrator();
    }
  }
}
