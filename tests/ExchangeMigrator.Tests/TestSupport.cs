using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Zaltavex.ExchangeMigratorConsole.Core.ApplicationInternals;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Utils;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zaltavex.ExchangeMigrator.Tests
{
  /// <summary>
  /// Starts the program's core as Program does and drives its forms. The stand-ins run on this
  /// machine, on the ports that stubs/start.sh uses.
  /// </summary>
  internal static class TestSupport
  {
    static TestSupport()
    {
      AppCore.Instance.OpenLogs();
      AppCore.Instance.StartApplication();
    }

    /// <summary>
    /// Does nothing itself: the first call runs the static constructor, once for all tests.
    /// </summary>
    public static void Start()
    {
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
      return (T)root.Controls.Find(name, true).Single();
    }

    public static void PumpUntil(Func<bool> done)
    {
      DateTime until = DateTime.Now.AddSeconds(30);
      while (!done())
      {
        Assert.True(DateTime.Now < until, "timed out");
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    public static AsyncOperationBase.AsyncOperationCompletedEventArgs Run(AsyncOperationBase operation)
    {
      AsyncOperationBase.AsyncOperationCompletedEventArgs result = null;
      operation.AsyncOperationCompleted += (sender, e) => result = e;
      operation.BeginAsyncOperation();
      PumpUntil(() => result != null);
      return result;
    }

    /// <summary>
    /// Runs the step and answers the first message box it leads to; returns its text.
    /// </summary>
    public static string Answer(Action step)
    {
      string text = null;
      using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
      {
        timer.Tick += delegate
        {
          foreach (Form dialog in Application.OpenForms.OfType<FormCustomMessageBox>().Where(f => f.Visible).ToList())
          {
            text = Find<Label>(dialog, "lbMessage").Text;
            dialog.Close();
          }
        };
        timer.Start();
        step();
        PumpUntil(() => text != null);
      }

      return text;
    }

    public static Form Host(Control page)
    {
      var form = new Form { ClientSize = new System.Drawing.Size(700, 540) };
      page.Dock = DockStyle.Fill;
      form.Controls.Add(page);
      form.Show();
      return form;
    }

    public static string Port(string name, string standard)
    {
      return Environment.GetEnvironmentVariable(name) ?? standard;
    }

    /// <summary>
    /// The values README says to type, pointing every page at the stand-ins.
    /// </summary>
    public static MigratorSettings UseStandIns()
    {
      MigratorSettings settings = MigratorSettings.Instance;
      settings.LdapLocation = string.Format("127.0.0.1:{0}/dc=corp,dc=test", Port("LDAP_PORT", "3890"));
      settings.LdapUsername = "cn=admin,dc=corp,dc=test";
      settings.LdapPassword = "Directory1";
      settings.ExchangeServerLocation = "127.0.0.1:" + Port("EXCHANGE_PORT", "8081");
      settings.ExchangeServerUseStandardPath = true;
      settings.ExchangeServerUseSsl = false;
      settings.ExchangeServerUseDomainForLogin = true;
      settings.ExchangeServerAdminDomain = "CORP";
      settings.ExchangeServerAdminUsername = "administrator";
      settings.ExchangeServerAdminPassword = "Exchange1";
      settings.ZaltavexServerLocation = "127.0.0.1";
      settings.ZaltavexServerControlPort = int.Parse(Port("ZALTAVEX_PORT", "32000"));
      settings.ZaltavexServerUseSsl = false;
      settings.ZaltavexServerAdminUsername = "admin";
      settings.ZaltavexServerAdminDomain = "zaltavex.test";
      settings.ZaltavexServerAdminPassword = "ZaltaVex1";
      return settings;
    }

    /// <summary>
    /// Stands in for the wizard window where a page is tested alone.
    /// </summary>
    public class PageParent : IPageParent
    {
      public readonly List<string> Operations = new List<string>();

      public void OperationInProgress(string text)
      {
        Operations.Add(text);
      }

      public void OperationEnded()
      {
        Operations.Add(null);
      }
    }
  }
}
