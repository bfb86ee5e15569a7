/*
 * Runs the migration and summary pages and the logger against the local services that
 * TestSupport.UseStandIns points at. The migration test logs into the target for its mail path,
 * fills FoundDomains from the directory, picks a selection and options, lets PageMigration run,
 * then reads the written .eml files and the Registrator figures. MigratorSettings, Registrator and
 * Logger are shared singletons, so each test sets the state it relies on before acting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Xunit;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Com.Access;
using Zaltavex.ExchangeMigratorLib.DirectoryService;
using Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons;

namespace Zaltavex.ExchangeMigrator.Tests
{
  /// <summary>
  /// The migration and summary steps, through all three stand-ins.
  /// </summary>
  public class MigrationTests
  {
    public MigrationTests()
    {
      // xUnit builds a new instance for every test, so this runs before each one, but only the
      // first call opens the logs and starts the core.
      TestSupport.Start();
    }

    private static void Select(string domain, params string[] addresses)
    {
      MigratedDomain found = MigratorSettings.Instance.FoundDomains[domain];
      // Keeps the found order, not the order of addresses; an address with no matching item is
      // silently left out.
      found.SelectedItems = found.Items.Where(item => addresses.Contains(item.SourceAddress)).ToList();
    }

    private static string[] Files(string folder)
    {
      // Takes the third line of each .eml file, where the asserts expect the Subject header, and
      // sorts them so the result does not depend on the order GetFiles lists files in.
      return Directory.GetFiles(folder, "*.eml").Select(file => File.ReadAllLines(file)[2]).OrderBy(s => s).ToArray();
    }

    [Fact]
    public void MigrationCopiesTheSelectionSinceTheStartYearAndGoesOnAfterAFailure()
    {
      MigratorSettings settings = TestSupport.UseStandIns();
      var target = ZaltaVexClient.FromSettings();
      target.Login();
      // The chained assignment stores the target's own mail path in the settings, so the migration
      // writes into the same store the asserts read from.
      string store = settings.ZaltavexServerMailPath = target.GetMailPath();
      // Must run before Select, which reads the domains and items this fills in.
      Assert.False(TestSupport.Run(new LdapFindUsersAndDomains()).ErrorOccured);
      Select("alpha.test", "alice@alpha.test", "carol@alpha.test", "room1@alpha.test", "sales@alpha.test");
      Select("beta.test", "dave@beta.test");
      settings.ExchangeServerImpersonificationType = ConnectingIdType.SID;
      settings.ExchangeServerStartYear = 2011;
      settings.CreateEmptyDomains = false;
      settings.PublicFoldersMigration = PublicFoldersMigrationType.MultipleDomains;
      settings.PublicFoldersTargetDomain = "alpha.test";
      settings.ExchangeSourcePublicFoldersAddress = "public@alpha.test";

      var parent = new TestSupport.PageParent();
      var page = new PageMigration { PageParent = parent };
      using (TestSupport.Host(page))
      {
        page.Init();
        // The first Next is expected to return false because the run has only started; PumpUntil
        // then calls Next between message pumps until it returns true, failing after 30 seconds.
        Assert.False(page.Next());
        TestSupport.PumpUntil(page.Next);
        Assert.Contains("Migration ended.", TestSupport.Find<ListBox>(page, "lbxProgress").Items.Cast<string>());
      }

      string alice = Path.Combine(store, "alpha.test", "alice");
      Assert.Equal(new[] { "Subject: Budget for 2012" }, Files(Path.Combine(alice, "Inbox")));
      Assert.Equal(new[] { "Subject: Project plan" }, Files(Path.Combine(alice, "Inbox", "Projects")));
      Assert.Equal(new[] { "Subject: Re: Budget for 2012" }, Files(Path.Combine(alice, "Sent Items")));
      Assert.Single(Files(Path.Combine(store, "alpha.test", "room1", "Inbox")));
      Assert.Single(Files(Path.Combine(store, "beta.test", "dave", "Inbox")));
      // A distribution group gets a directory under #groups, and carol's directory exists even
      // though her migration fails.
      Assert.True(Directory.Exists(Path.Combine(store, "alpha.test", "#groups", "sales")));
      Assert.True(Directory.Exists(Path.Combine(store, "alpha.test", "carol")));
      Assert.Equal(new[] { "Subject: Office hours" }, Files(Path.Combine(store, "alpha.test", "#public", "General")));
      Assert.Equal(new[] { "Subject: Beta news" }, Files(Path.Combine(store, "beta.test", "#public", "News")));

      Registrator registrator = Registrator.Instance;
      // Trace: alpha.test and beta.test give 2 domains; alice, carol, room1 and dave give 4 users;
      // sales gives the one group; carol gives the one failure, and the run still goes on to dave
      // and the public folders.
      Assert.Equal(new[] { 2, 4, 1, 1 }, new[] { registrator.DomainsCreated, registrator.UsersCreated, registrator.GroupsCreated, registrator.Failures });
      Assert.Contains("FAILED: Migrating carol@alpha.test", File.ReadAllText(registrator.ReportFile));
    }

    [Fact]
    public void LogLevelDecidesWhichPrioritiesAreWritten()
    {
      Logger logger = Logger.Instance;
      logger.SetLogLevel(LogLevel.Errors);
      logger.Log("written at errors only", LogLevel.Errors);
      logger.Log("left out at errors only", LogLevel.Normal);
      logger.SetLogLevel(LogLevel.Debug);
      logger.Log("written at debug", LogLevel.Debug);
      logger.SetLogLevel(LogLevel.Normal);

      string log;
      // FileShare.ReadWrite keeps the open from conflicting with the logger if it still holds the
      // file for writing.
      using (var reader = new StreamReader(new FileStream(logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
      {
        log = reader.ReadToEnd();
      }

      Assert.Contains("[Errors] written at errors only", log);
      Assert.Contains("[Debug] written at debug", log);
      Assert.DoesNotContain("left out at errors only", log);
    }

    [Fact]
    public void SummaryShowsTheFiguresOfTheRunAndWhereTheFilesAre()
    {
      Registrator registrator = Registrator.Instance;
      // The expected figures hold only if Open starts them from zero, since Registrator.Instance
      // may already carry counts from the migration test.
      registrator.Open();
      registrator.RegisterDomain("alpha.test");
      registrator.RegisterUser("alice@alpha.test");
      registrator.RegisterFolder("Inbox", 3);
      registrator.RegisterFolder("Sent Items", 2);
      registrator.RegisterFailure("carol@alpha.test", "no mailbox");
      registrator.Close();

      var page = new PageSummary();
      page.Init();
      string summary = TestSupport.Find<RichTextBox>(page, "rtbSummary").Text;
      // Folders copied counts the two RegisterFolder calls and Messages copied sums their counts,
      // 3 plus 2 giving 5.
      foreach (string line in new[] { "Domains created: 1", "Users created: 1", "Groups created: 0", "Folders copied: 2",
        "Messages copied: 5", "Failures: 1", "Log file: " + Logger.Instance.LogFile, "Report file: " + registrator.ReportFile })
      {
        Assert.Contains(line, summary);
      }

      Assert.True(page.IsLastPage);
    }
  }
}
