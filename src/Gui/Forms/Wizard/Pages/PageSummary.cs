/*
 * Init builds a plain-text report when the page is shown. It adds six counters from the
 * Registrator singleton, then a blank line, then the log file and report file paths, one "label
 * value" line each. Because IsLastPage is true and Next always returns true, FormWizardMain closes
 * the window when the right button is pressed. There is no back button, and Back refuses to move.
 */
using System.Text;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    /// <summary>
    /// The last step: the figures of the migration run and where its log and report are. Its
    /// right button closes the wizard.
    /// </summary>
    public class PageSummary : UserControl, IPage
    {
        public PageSummary()
        {
            InitializeComponent();
            lbSummaryCaption.Text = TextTranslator.Instance.GetText("SUMMARY_HEADER");
        }

        #region Implementation of IPage

        public IPageParent PageParent { get; set; }

        public string BarPanelText
        {
            get { return TextTranslator.Instance.GetText("SUMMARY_BAR"); }
        }

        public string BarPanelIcon
        {
            get { return "summary"; }
        }

        public string LeftButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_BACK"); }
        }

        public string RightButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_FINISH"); }
        }

        public bool IsLastPage
        {
            // OnBtnRightClick checks this before anything else and calls Close instead of moving
            // to another page.
            get { return true; }
        }

        public bool IsLeftButton
        {
            get { return false; }
        }

        public bool IsRightButton
        {
            get { return true; }
        }

        public bool Next()
        {
            return true;
        }

        public bool Back()
        {
            // Returning false keeps the completed migration from being revisited.
            return false;
        }

        /// <summary>
        /// The counters are read once, when the page is shown, and are not refreshed later.
        /// </summary>
        public void Init()
        {
            Registrator registrator = Registrator.Instance;
            var text = new StringBuilder();
            AppendLine(text, "SUMMARY_DOMAINS", registrator.DomainsCreated);
            AppendLine(text, "SUMMARY_USERS", registrator.UsersCreated);
            AppendLine(text, "SUMMARY_GROUPS", registrator.GroupsCreated);
            AppendLine(text, "SUMMARY_FOLDERS", registrator.FoldersCopied);
            AppendLine(text, "SUMMARY_MESSAGES", registrator.MessagesCopied);
            AppendLine(text, "SUMMARY_FAILURES", registrator.Failures);
            // The blank line separates the counts from the file paths.
            text.AppendLine();
            AppendLine(text, "SUMMARY_LOG_FILE", Logger.Instance.LogFile);
            AppendLine(text, "SUMMARY_REPORT_FILE", registrator.ReportFile);
            // The whole text is replaced, so a repeated Init does not duplicate lines.
            rtbSummary.Text = text.ToString();
        }

        #endregion

        private static void AppendLine(StringBuilder text, string key, object value)
        {
            // The translated label goes through Colon and is followed by one space and the value.
            // string.Format turns a null value into empty text. For example, SUMMARY_USERS with 12
            // gives the Colon form of the label, a space, then 12.
            text.AppendLine(string.Format("{0} {1}", TextTranslator.Instance.GetText(key).Colon(), value));
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbSummaryCaption = new System.Windows.Forms.Label();
            this.rtbSummary = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbSummaryCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.rtbSummary, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbSummaryCaption
            // 
            this.lbSummaryCaption.AutoSize = true;
            this.lbSummaryCaption.Location = new System.Drawing.Point(3, 3);
            this.lbSummaryCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lbSummaryCaption.Name = "lbSummaryCaption";
            this.lbSummaryCaption.Size = new System.Drawing.Size(35, 13);
            this.lbSummaryCaption.TabIndex = 0;
            this.lbSummaryCaption.Text = "label1";
            // 
            // rtbSummary
            // 
            this.rtbSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSummary.Location = new System.Drawing.Point(3, 53);
            this.rtbSummary.Name = "rtbSummary";
            this.rtbSummary.ReadOnly = true;
            this.rtbSummary.Size = new System.Drawing.Size(678, 471);
            this.rtbSummary.TabIndex = 1;
            this.rtbSummary.Text = "";
            // 
            // PageSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageSummary";
            this.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbSummaryCaption;
        private System.Windows.Forms.RichTextBox rtbSummary;
    }
}
