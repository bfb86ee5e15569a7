/*
 * Init runs the migration each time the page is shown. It creates a new MigrationAsync, hooks its
 * progress and completion events, and starts it. m_isRunning stays true until OnMigrationCompleted
 * clears it, and until then Next keeps the wizard on this page. Progress events fill the bar and
 * append lines to the list. Completion unhooks both events, fills the bar, adds a result line and
 * clears the parent's status line. PageParent must be set before Init, because Init calls
 * OperationInProgress on it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorLib.MigrationCore;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    /// <summary>
    /// Starts the migration when shown and lists its progress step by step. The wizard goes on
    /// only once the migration has ended, and there is no way back.
    /// </summary>
    public class PageMigration : UserControl, IPage
    {
        private MigrationAsync m_migration;
        /// <summary>
        /// Set only in Init and cleared only in OnMigrationCompleted. If the migration never
        /// reports completion, Next never lets the wizard leave this page.
        /// </summary>
        private bool m_isRunning;

        public PageMigration()
        {
            InitializeComponent();
            lbMigrationCaption.Text = TextTranslator.Instance.GetText("MIGRATION_HEADER");
        }

        private void OnMigrationProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The ProgressBar keeps its default range of 0 to 100, and it throws if
            // ProgressPercentage falls outside that range.
            pbMigration.Value = e.ProgressPercentage;
            lbxProgress.Items.Add(e.UserState);
            // Scrolls so that the newest line is visible. For example, with 12 items TopIndex
            // becomes 11.
            lbxProgress.TopIndex = lbxProgress.Items.Count - 1;
        }

        private void OnMigrationCompleted(object sender, AsyncOperationBase.AsyncOperationCompletedEventArgs e)
        {
            // Unhooking both events removes the completed migration's references to this page.
            m_migration.ProgressChanged -= OnMigrationProgressChanged;
            m_migration.AsyncOperationCompleted -= OnMigrationCompleted;
            m_isRunning = false;
            // The bar is filled on completion whether or not the run succeeded, even if the last
            // reported percentage was lower.
            pbMigration.Value = pbMigration.Maximum;
            // On failure, the translated text is formatted with ErrorsString through
            // SafeStringFormat.
            lbxProgress.Items.Add(e.ErrorOccured
                ? Utils.SafeStringFormat(TextTranslator.Instance.GetText("MIGRATION_FAILED"), e.ErrorsString)
                : TextTranslator.Instance.GetText("MIGRATION_ENDED"));
            lbxProgress.TopIndex = lbxProgress.Items.Count - 1;
            // Clears the status line that Init set with OperationInProgress.
            PageParent.OperationEnded();
        }

        #region Implementation of IPage

        public IPageParent PageParent { get; set; }

        public string BarPanelText
        {
            get { return TextTranslator.Instance.GetText("MIGRATION_BAR"); }
        }

        public string BarPanelIcon
        {
            get { return "migration"; }
        }

        public string LeftButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_BACK"); }
        }

        public string RightButtonText
        {
            get { return TextTranslator.Instance.GetText("BTN_NEXT"); }
        }

        public bool IsLastPage
        {
            get { return false; }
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
            // While the migration runs, OnBtnRightClick returns without moving. After completion
            // this page is not an IPageAction, so the wizard goes on through MoveNext.
            return !m_isRunning;
        }

        public bool Back()
        {
            // Returning false here, together with the hidden left button, means OnBtnLeftClick
            // never moves back from this page.
            return false;
        }

        public void Init()
        {
            m_isRunning = true;
            // Clears the bar and the list of any earlier run before the new one starts.
            pbMigration.Value = 0;
            lbxProgress.Items.Clear();
            PageParent.OperationInProgress(TextTranslator.Instance.GetText("MIGRATION_RUNNING"));

            m_migration = new MigrationAsync();
            m_migration.ProgressChanged += OnMigrationProgressChanged;
            m_migration.AsyncOperationCompleted += OnMigrationCompleted;
            // The migration is started only after both handlers are attached, so none of its
            // events are missed.
            m_migration.BeginAsyncOperation();
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbMigrationCaption = new System.Windows.Forms.Label();
            this.pbMigration = new System.Windows.Forms.ProgressBar();
            this.lbxProgress = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbMigrationCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pbMigration, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbxProgress, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbMigrationCaption
            // 
            this.lbMigrationCaption.AutoSize = true;
            this.lbMigrationCaption.Location = new System.Drawing.Point(3, 3);
            this.lbMigrationCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lbMigrationCaption.Name = "lbMigrationCaption";
            this.lbMigrationCaption.Size = new System.Drawing.Size(35, 13);
            this.lbMigrationCaption.TabIndex = 0;
            this.lbMigrationCaption.Text = "label1";
            // 
            // pbMigration
            // 
            this.pbMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbMigration.Location = new System.Drawing.Point(3, 53);
            this.pbMigration.Name = "pbMigration";
            this.pbMigration.Size = new System.Drawing.Size(678, 24);
            this.pbMigration.TabIndex = 1;
            // 
            // lbxProgress
            // 
            this.lbxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbxProgress.FormattingEnabled = true;
            this.lbxProgress.Location = new System.Drawing.Point(3, 83);
            this.lbxProgress.Name = "lbxProgress";
            this.lbxProgress.Size = new System.Drawing.Size(678, 441);
            this.lbxProgress.TabIndex = 2;
            // 
            // PageMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageMigration";
            this.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbMigrationCaption;
        private System.Windows.Forms.ProgressBar pbMigration;
        private System.Windows.Forms.ListBox lbxProgress;
    }
}
