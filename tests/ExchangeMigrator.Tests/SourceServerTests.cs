/*
 * Drives the source server side: the directory connection test on PageSourceServer, leaving that
 * page through the full wizard, user discovery with LdapFindUsersAndDomains, the authentication
 * flags dialog, the impersonation test dialog and the building of the Exchange web service URL.
 * TestSupport.Answer catches each message box, so asserts compare the exact text shown, including
 * the reason passed on from the server.
 */
using System.DirectoryServices;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using Xunit;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages;
using Zaltavex.ExchangeMigratorDefs.Items.Enums;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Com.Exchange;
using Zaltavex.ExchangeMigratorLib.DirectoryService;

namespace Zaltavex.ExchangeMigrator.Tests
{
  /// <summary>
  /// The source server page against the directory and Exchange stand-ins.
  /// </summary>
  public class SourceServerTests
  {
    public SourceServerTests()
    {
      TestSupport.Start();
      // Settings are a shared singleton, so this also undoes changes an earlier test made, such as
      // the wrong admin password set in the impersonation test.
      TestSupport.UseStandIns();
    }

    [Fact]
    public void LdapTestSucceedsWithTheRightAccountAndGivesTheServersReasonOtherwise()
    {
      var parent = new TestSupport.PageParent();
      var page = new PageSourceServer { PageParent = parent };
      using (TestSupport.Host(page))
      {
        page.Init();
        Button test = TestSupport.Find<Button>(page, "btnLdapTest");
        Assert.Equal("Active Directory server contacted, test succeeded", TestSupport.Answer(test.PerformClick));

        TestSupport.Find<TextBox>(page, "tbLdapAdminPassword").Text = "wrong";
        // Only the password changes; the box then carries the directory's own reason for refusing.
        Assert.Equal("Active Directory server could not be contacted because: Invalid Credentials", TestSupport.Answer(test.PerformClick));

        TextBox location = TestSupport.Find<TextBox>(page, "tbLdapLocation");
        location.Text = string.Empty;
        // An empty location is expected to be flagged in the form itself: the box turns LightPink,
        // the page is enabled again, and the last parent entry is null, which PageParent records
        // for OperationEnded.
        test.PerformClick();
        Assert.Equal(System.Drawing.Color.LightPink, location.BackColor);
        Assert.True(page.Enabled);
        Assert.Null(parent.Operations.Last());
      }
    }

    [Fact]
    public void NextFindsTheDomainsForTheTargetPageAndStaysWhenTheDirectoryRefuses()
    {
      using (var wizard = new FormWizardMain())
      {
        wizard.Show();
        Panel pages = TestSupport.Find<Panel>(wizard, "pnlPage");
        Button next = TestSupport.Find<Button>(wizard, "btnRight");
        // The first click leaves PageInitialInfo for this page.
        next.PerformClick();
        TestSupport.Find<TextBox>(wizard, "tbLdapAdminPassword").Text = "wrong";
        Assert.EndsWith("Invalid Credentials", TestSupport.Answer(next.PerformClick));
        // The page check waits until Next is enabled again, so it does not run before the refused
        // search has finished.
        TestSupport.PumpUntil(() => next.Enabled);
        Assert.IsType<PageSourceServer>(pages.Controls[0]);

        TestSupport.Find<TextBox>(wizard, "tbLdapAdminPassword").Text = "Directory1";
        next.PerformClick();
        TestSupport.PumpUntil(() => pages.Controls[0] is PageTargetServer);
        // Reaching PageTargetServer shows the search succeeded, and its public folders domain list
        // holds each found mail domain.
        Assert.Equal(new[] { "alpha.test", "beta.test" },
          TestSupport.Find<ComboBox>(wizard, "comboPublicFoldersTargetDomain").Items.Cast<string>().OrderBy(name => name));
      }
    }

    [Fact]
    public void FindingUsersGivesOneDomainPerMailDomainWithTypesAndIds()
    {
      // Fills MigratorSettings.Instance.FoundDomains, keyed by the mail domain of each address.
      Assert.False(TestSupport.Run(new LdapFindUsersAndDomains()).ErrorOccured);

      var domains = MigratorSettings.Instance.FoundDomains;
      Assert.Equal(new[] { "alpha.test", "beta.test" }, domains.Keys.OrderBy(name => name));
      Assert.Equal(new[] { "dave@beta.test", "team@beta.test" }, domains["beta.test"].Items.Select(item => item.SourceAddress).OrderBy(a => a));
      var alpha = domains["alpha.test"].Items.ToDictionary(item => item.SourceAddress);
      Assert.Equal(MigratedItemType.Mailbox, alpha["alice@alpha.test"].Type);
      Assert.Equal(MigratedItemType.Room, alpha["room1@alpha.test"].Type);
      Assert.Equal(MigratedItemType.Equipment, alpha["projector@alpha.test"].Type);
      Assert.Equal(MigratedItemType.DistributionGroup, alpha["sales@alpha.test"].Type);
      // PrincipalName keeps the directory's corp.test suffix although the mail address is in
      // alpha.test; Sid is the string form of the account's security identifier.
      Assert.Equal("alice@corp.test", alpha["alice@alpha.test"].PrincipalName);
      Assert.Equal("S-1-5-21-1004336348-1177238915-682003330-1101", alpha["alice@alpha.test"].Sid);
    }

    [Fact]
    public void FlagsDialogKeepsTheTickedFlagsOnOkAndTheOpeningValueOnCancel()
    {
      foreach (bool ok in new[] { true, false })
      {
        using (var dialog = new FormAdFlags(AuthenticationTypes.Secure | AuthenticationTypes.Signing))
        {
          dialog.Show();
          var flags = TestSupport.Find<FlowLayoutPanel>(dialog, "flpFlags").Controls.Cast<CheckBox>().ToDictionary(flag => flag.Text);
          Assert.True(flags["Secure"].Checked);
          flags["Signing"].Checked = false;
          // In System.DirectoryServices, Encryption and SecureSocketsLayer share the value 2, so
          // this one box stands for both and the OK result shows it as SecureSocketsLayer.
          flags["Encryption | Ssl"].Checked = true;
          TestSupport.Find<Button>(dialog, ok ? "btnOk" : "btnCancel").PerformClick();
          // OK yields the ticked set, Secure plus the SSL flag with Signing cleared; Cancel yields
          // the value passed to the constructor, untouched by the ticks.
          Assert.Equal(ok ? AuthenticationTypes.Secure | AuthenticationTypes.SecureSocketsLayer : AuthenticationTypes.Secure | AuthenticationTypes.Signing,
            dialog.LdapAuthenticationTypes);
        }
      }
    }

    private static string TestImpersonation(string mailbox)
    {
      using (var dialog = new FormTestImpersonification())
      {
        dialog.Show();
        TestSupport.Find<TextBox>(dialog, "tbMailbox").Text = mailbox;
        Button test = TestSupport.Find<Button>(dialog, "btnTest");
        test.PerformClick();
        // The result is read only once Test is enabled again, so the label holds the finished
        // attempt's outcome.
        TestSupport.PumpUntil(() => test.Enabled);
        return TestSupport.Find<Label>(dialog, "lbResult").Text;
      }
    }

    [Fact]
    public void ImpersonationTestOpensTheInboxOrGivesTheServersReason()
    {
      MigratorSettings settings = MigratorSettings.Instance;
      settings.ExchangeServerImpersonificationType = ConnectingIdType.PrincipalName;
      Assert.Equal("Impersonation worked: the mailbox's Inbox was opened.", TestImpersonation("alice@corp.test"));
      // Carol has no mailbox, so the server's own error text follows the Impersonation failed
      // prefix.
      Assert.Equal("Impersonation failed: The impersonation principal carol@corp.test (PrincipalName) has no mailbox on this server.",
        TestImpersonation("carol@corp.test"));

      settings.ExchangeServerImpersonificationType = ConnectingIdType.SmtpAddress;
      settings.ExchangeServerAdminPassword = "wrong";
      // A wrong admin password makes the service refuse the request; the text only has to contain
      // the 401 status.
      Assert.Contains("401", TestImpersonation("alice@alpha.test"));
    }

    [Fact]
    public void ServiceUrlIsTheLocationOrTheStandardPathWithTheScheme()
    {
      // A bare host gets a scheme from the SSL switch and /EWS/exchange.asmx; a location that
      // already has a scheme comes back unchanged, even http with SSL asked for; a path without a
      // scheme only gains the scheme.
      Assert.Equal("https://mail.corp.test/EWS/exchange.asmx", ExchangeConnection.GetServiceUrl("mail.corp.test", true, true));
      Assert.Equal("http://mail.corp.test/EWS/exchange.asmx", ExchangeConnection.GetServiceUrl("mail.corp.test", true, false));
      Assert.Equal("https://mail.corp.test/ews/Service.asmx", ExchangeConnection.GetServiceUrl("https://mail.corp.test/ews/Service.asmx", false, true));
      Assert.Equal("http://mail.corp.test/EWS/exchange.asmx", ExchangeConnection.GetServiceUrl("mail.corp.test/EWS/exchange.asmx", false, false));
      Assert.Equal("https://mail.corp.test/EWS/exchange.asmx", ExchangeConnection.GetServiceUrl("mail.corp.test/EWS/exchange.asmx", true, true));
      Assert.Equal("http://mail.corp.test/ews/Exchange.asmx", ExchangeConnection.GetServiceUrl("http://mail.corp.test/ews/Exchange.asmx", true, true));
    }

    [Fact]
    public void EwsLinkButtonCompletesAHostAndLeavesAnAsmxUrl()
    {
      var page = new PageSourceServer();
      TextBox location = TestSupport.Find<TextBox>(page, "tbExchangeServerLocation");
      Button makeLink = TestSupport.Find<Button>(page, "btnMakeEwsLink");

      location.Text = "https://mail.corp.test";
      // Works on a page that is neither hosted nor initialised; a host gets the standard path
      // appended, while an address already ending in .asmx stays as typed.
      makeLink.PerformClick();
      Assert.Equal("https://mail.corp.test/EWS/exchange.asmx", location.Text);

      location.Text = "https://mail.corp.test/other/service.asmx";
      makeLink.PerformClick();
      Assert.Equal("https://mail.corp.test/other/service.asmx", location.Text);
    }
  }
}
