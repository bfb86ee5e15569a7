/*
 * Exercises PageTargetServer: its connection Test button, the Action that logs in and retrieves
 * the mail path, and how the SSL box and a saved setting drive the port field. The constructor
 * points settings at the local services and sets a mail path and certificate trust before each
 * test.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigrator.Tests
{
  /// <summary>
  /// The target server page against the ZaltaVex stand-in.
  /// </summary>
  public class TargetServerTests
  {
    public TargetServerTests()
    {
      TestSupport.Start();
      MigratorSettings settings = TestSupport.UseStandIns();
      settings.ZaltavexServerMailPath = "/tmp";
      settings.ExchangeServerTrustCertificate = false;
    }

    [Fact]
    public void TestSucceedsWithTheRightAccountAndGivesTheServersReasonOtherwise()
    {
      var parent = new TestSupport.PageParent();
      var page = new PageTargetServer { PageParent = parent };
      using (TestSupport.Host(page))
      {
        page.Init();
        Button test = TestSupport.Find<Button>(page, "btnTest");
        Assert.Equal("ZaltaVex server contacted, test succeeded", TestSupport.Answer(test.PerformClick));

        // Ticking email-address login with another domain changes the login sent, and the server
        // refuses it with its own reason.
        TestSupport.Find<CheckBox>(page, "cbZaltaVexServerAdminUseEmailAddress").Checked = true;
        TestSupport.Find<TextBox>(page, "tbZaltaVexServerAdminDomain").Text = "other.test";
        Assert.Equal("ZaltaVex server could not be contacted because: Login failed: wrong user name or password",
          TestSupport.Answer(test.PerformClick));

        TestSupport.Find<TextBox>(page, "tbZaltaVexServerLocation").Text = string.Empty;
        test.PerformClick();
        Assert.True(page.Enabled);
        // An empty location is expected to end the operation without a message box; PageParent
        // records OperationEnded as null.
        Assert.Null(parent.Operations[parent.Operations.Count - 1]);
      }
    }

    [Fact]
    public void ActionRetrievesTheMailPathAndARetryWithAWrongLoginFails()
    {
      var page = new PageTargetServer();
      using (TestSupport.Host(page))
      {
        page.Init();
        var results = new List<bool>();
        // Each completion is recorded, so every run's IsActionSuccessful is read right after that
        // run finishes.
        page.ActionCompleted += delegate { results.Add(page.IsActionSuccessful); };
        page.Action();
        TestSupport.PumpUntil(() => results.Count == 1);
        Assert.True(results[0]);
        Assert.EndsWith("zaltavex-store", MigratorSettings.Instance.ZaltavexServerRetrievedMailPath);

        TestSupport.Find<TextBox>(page, "tbZaltaVexServerAdminPassword").Text = "wrong";
        // A failed Action shows a message box, which Answer closes and returns.
        string message = TestSupport.Answer(page.Action);
        TestSupport.PumpUntil(() => results.Count == 2);
        Assert.False(results[1]);
        Assert.EndsWith("Login failed: wrong user name or password", message);
      }
    }

    [Fact]
    public void SslBoxSwapsTheStandardPortsAndResetsOthersToTheControlPair()
    {
      var page = new PageTargetServer();
      CheckBox ssl = TestSupport.Find<CheckBox>(page, "cbZaltaVexServerUseSsl");
      NumericUpDown port = TestSupport.Find<NumericUpDown>(page, "nudZaltaVexServerPort");
      // Each pair is the port before ticking SSL and the one expected after: 80 becomes 443, 32000
      // becomes 32001, and any other value such as 8080 falls back to 32001.
      foreach (int[] change in new[] { new[] { 80, 443 }, new[] { 32000, 32001 }, new[] { 8080, 32001 } })
      {
        ssl.Checked = false;
        port.Value = change[0];
        ssl.Checked = true;
        Assert.Equal(change[1], port.Value);
      }

      ssl.Checked = false;
      // The loop leaves 32001, and unticking turns it back into 32000.
      Assert.Equal(32000, port.Value);
    }

    [Fact]
    public void SavedSslPortSurvivesAReload()
    {
      MigratorSettings.Instance.ZaltavexServerUseSsl = true;
      MigratorSettings.Instance.ZaltavexServerControlPort = 443;
      MigratorSettings.Instance.Save();
      MigratorSettings.Instance.ZaltavexServerControlPort = 1;
      // Load must bring back the saved 443 over the 1 set after Save.
      MigratorSettings.Instance.Load();

      var page = new PageTargetServer();
      page.Init();
      // Init shows the saved 443 with the SSL box ticked, without the box's swap altering it.
      Assert.Equal(443, TestSupport.Find<NumericUpDown>(page, "nudZaltaVexServerPort").Value);
      Assert.True(TestSupport.Find<CheckBox>(page, "cbZaltaVexServerUseSsl").Checked);
    }
  }
}
