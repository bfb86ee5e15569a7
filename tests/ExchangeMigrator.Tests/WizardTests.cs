/*
 * Checks the wizard frame and the pages before and after the source server: translations and
 * icons, that no control shows a missing text, Next and Back, the first choice, user selection
 * with its filter and journal, and the review page. FoundDomain replaces
 * MigratorSettings.Instance.FoundDomains with one built domain, and tests that change
 * StartNewMigration or PublicFoldersMigration set them back, because the settings singleton is
 * shared by every test class.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Items.Base;
using Zaltavex.ExchangeMigratorDefs.Items.Enums;
using Zaltavex.ExchangeMigratorJournal.Core;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigrator.Tests
{
  public class WizardTests
  {
    public WizardTests()
    {
      TestSupport.Start();
    }

    [Fact]
    public void StartLoadsTheLanguageAndIconsForSevenSteps()
    {
      Assert.Equal("ZaltaVex Exchange Migrator", TextTranslator.Instance.GetText("APP_TITLE"));
      Assert.Equal(80, ImageHelper.Instance.GetIcon("summary").Width);
      // Seven panels on the progress bar, one per wizard step.
      Assert.Equal(7, new PageManager().GoThroughBarPanels().Cast<object>().Count());

      // The true argument allows the non-public constructor, giving a fresh translator apart from
      // TextTranslator.Instance that reads texts from an in-memory XML document.
      var translator = (TextTranslator)System.Activator.CreateInstance(typeof(TextTranslator), true);
      translator.Initialize(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><texts><text key=\"BTN_ADD\">Add</text></texts>")));
      Assert.Equal("Add", translator.GetText("BTN_ADD"));
    }

    [Fact]
    public void NoControlShowsAMissingText()
    {
      using (var wizard = new FormWizardMain())
      {
        var missing = new List<string>();
        var controls = new Stack<Control>(new Control[] { wizard });
        while (controls.Count != 0)
        {
          Control control = controls.Pop();
          IEnumerable<object> texts = new object[] { control.Text };
          var combo = control as ComboBox;
          if (combo != null)
          {
            // Combo box items are checked too, since their texts are not part of the control's own
            // Text.
            texts = texts.Concat(combo.Items.Cast<object>());
          }

          missing.AddRange(texts.Select(text => text.ToString()).Where(text => text.Contains("ERR:")));
          foreach (Control child in control.Controls)
          {
            controls.Push(child);
          }
        }

        Assert.Empty(missing);
      }
    }

    [Fact]
    public void NextAndBackMoveBetweenTheFirstSteps()
    {
      using (var wizard = new FormWizardMain())
      {
        wizard.Show();
        Panel pages = TestSupport.Find<Panel>(wizard, "pnlPage");
        Button back = TestSupport.Find<Button>(wizard, "btnLeft");
        // Back is hidden on the first page and shown from the second on.
        Assert.False(back.Visible);
        Assert.IsType<PageInitialInfo>(pages.Controls[0]);

        TestSupport.Find<Button>(wizard, "btnRight").PerformClick();
        Assert.IsType<PageSourceServer>(pages.Controls[0]);
        Assert.True(back.Visible);

        back.PerformClick();
        Assert.IsType<PageInitialInfo>(pages.Controls[0]);
      }
    }

    [Fact]
    public void TheInitialChoiceIsStored()
    {
      var page = new PageInitialInfo();
      using (TestSupport.Host(page))
      {
        page.Init();
        TestSupport.Find<RadioButton>(page, "rbContinueMigration").Checked = true;
        // Next stores the choice and returns true so the wizard may move on.
        Assert.True(page.Next());
        Assert.False(MigratorSettings.Instance.StartNewMigration);

        TestSupport.Find<RadioButton>(page, "rbNewMigration").Checked = true;
        page.Next();
        Assert.True(MigratorSettings.Instance.StartNewMigration);
      }
    }

    private static MigratedDomain FoundDomain(string name, params string[] users)
    {
      var domain = new MigratedDomain(name);
      foreach (string user in users)
      {
        // Every user gets a Mailbox item, followed by one ArchiveMailbox item; clearing
        // FoundDomains first leaves this domain as the only one.
        domain.Items.Add(new ItemBase { SourceAddress = user + "@" + name, Type = MigratedItemType.Mailbox });
      }

      domain.Items.Add(new ItemBase { SourceAddress = "archive@" + name, Type = MigratedItemType.ArchiveMailbox });
      MigratorSettings.Instance.FoundDomains.Clear();
      MigratorSettings.Instance.FoundDomains.Add(name, domain);
      return domain;
    }

    private static string[] Addresses(DataGridView grid)
    {
      return grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray();
    }

    [Fact]
    public void SelectionFiltersAndMovesUsersAndJournalsThem()
    {
      MigratedDomain domain = FoundDomain("alpha.test", "alice", "bob", "bobby", "carol");
      domain.Items.Add(new ItemBase { SourceAddress = "bobby@alpha.test", Type = MigratedItemType.Room });
      MigratorSettings.Instance.StartNewMigration = true;
      var page = new PageSelection();
      using (TestSupport.Host(page))
      {
        page.Init();
        DataGridView found = TestSupport.Find<DataGridView>(page, "gridFoundUsers");
        DataGridView selected = TestSupport.Find<DataGridView>(page, "gridSelectedUsers");
        // Items by index: 0 alice, 1 bob, 2 bobby, 3 carol, 4 archive, 5 bobby the room. The
        // archive item is not listed, while both bobby entries are.
        Assert.Equal(new[] { "alice@alpha.test", "bob@alpha.test", "bobby@alpha.test", "carol@alpha.test", "bobby@alpha.test" }, Addresses(found));

        TextBox filter = TestSupport.Find<TextBox>(page, "tbFilterFoundUsers");
        filter.Text = "bob";
        // The filter is expected to apply on key-up, which setting Text does not raise, so the
        // protected OnKeyUp is invoked through reflection.
        typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
          .Invoke(filter, new object[] { new KeyEventArgs(Keys.B) });
        // bob matches both bob and bobby, and both bobby rows remain.
        Assert.Equal(new[] { "bob@alpha.test", "bobby@alpha.test", "bobby@alpha.test" }, Addresses(found));

        TestSupport.Find<Button>(page, "btnAddAllUsers").PerformClick();
        Assert.Equal(new[] { "bob@alpha.test", "bobby@alpha.test", "bobby@alpha.test" }, Addresses(selected));
        // Add all moves only the rows the filter shows, so the found grid is empty although alice
        // and carol were only hidden.
        Assert.Empty(Addresses(found));

        selected.Rows[0].Selected = true;
        selected.Rows[1].Selected = false;
        selected.Rows[2].Selected = false;
        TestSupport.Find<Button>(page, "btnRemoveUser").PerformClick();
        // Only the first row is selected, so Remove takes out bob and keeps both bobby rows.
        Assert.Equal(new[] { "bobby@alpha.test", "bobby@alpha.test" }, Addresses(selected));

        Assert.True(page.Next());
        // SelectedItems holds the domain's own items at indexes 2 and 5, so equal addresses still
        // map to distinct items; the journal stores addresses, the duplicate included.
        Assert.Equal(new[] { domain.Items[2], domain.Items[5] }, domain.SelectedItems);
        Assert.Equal(new[] { "bobby@alpha.test", "bobby@alpha.test" }, JournalOperator.Instance.LoadSelection("alpha.test"));
      }
    }

    [Fact]
    public void ContinuingRestoresTheJournaledSelection()
    {
      FoundDomain("beta.test", "dave", "erin");
      JournalOperator.Instance.SaveSelection("beta.test", new List<string> { "erin@beta.test", "gone@beta.test" });
      // False is expected to make Init restore the journaled selection instead of starting empty.
      MigratorSettings.Instance.StartNewMigration = false;
      var page = new PageSelection();
      using (TestSupport.Host(page))
      {
        page.Init();
        Assert.Equal(new[] { "erin@beta.test" }, Addresses(TestSupport.Find<DataGridView>(page, "gridSelectedUsers")));
        Assert.Equal(new[] { "dave@beta.test" }, Addresses(TestSupport.Find<DataGridView>(page, "gridFoundUsers")));
      }

      MigratorSettings.Instance.StartNewMigration = true;
    }

    [Fact]
    public void ReviewListsTheSelectionAndStoresTheOptions()
    {
      MigratedDomain domain = FoundDomain("alpha.test", "alice", "bob");
      domain.SelectedItems = new List<ItemBase> { domain.Items[1] };
      MigratorSettings.Instance.PublicFoldersMigration = PublicFoldersMigrationType.SingleDomain;
      var page = new PageReview();
      using (TestSupport.Host(page))
      {
        page.Init();
        string review = TestSupport.Find<RichTextBox>(page, "rtbReview").Text;
        Assert.Contains("Selected domain: alpha.test", review);
        // Selected items are listed under their domain after two tabs; alice, not selected, must
        // not appear at all.
        Assert.Contains("\t\tbob@alpha.test", review);
        Assert.DoesNotContain("alice", review);
        Assert.Contains("Public folders migration type: All folders in one group", review);

        // Index 4 of the log level list is expected to be LogLevel.Debug; Next writes the chosen
        // level and start year into the settings.
        TestSupport.Find<ComboBox>(page, "comboLogLevel").SelectedIndex = 4;
        TestSupport.Find<NumericUpDown>(page, "nudStartYear").Value = 2011;
        page.Next();
        Assert.Equal(LogLevel.Debug, MigratorSettings.Instance.CurrentLogLevel);
        Assert.Equal(2011, MigratorSettings.Instance.ExchangeServerStartYear);
      }

      // Sets public folders migration back to disabled for the other tests.
      MigratorSettings.Instance.PublicFoldersMigration = PublicFoldersMigrationType.Disabled;
    }
  }
}
