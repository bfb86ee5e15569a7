/*
 * Keeps the user's choice between a new and a continued migration in MigratorSettings. Init reads
 * the stored setting back each time FormWizardMain shows the page, so the radio buttons show the
 * saved choice and not the designer default. Next writes the choice back and saves it, and then
 * lets the wizard move on.
 */
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    /// <summary>
    /// The first step: a short introduction and the choice between a new migration and continuing
    /// the previous one, which the selection page reads to restore the journaled selection.
    /// </summary>
    public class PageInitialInfo : UserControl, IPage
    {
        public PageInitialInfo()
        {
            // The translated texts must be set after InitializeComponent, because the labels and
            // radio buttons exist only from then on. Without Localize the designer placeholders
            // such as "label1" would show.
            InitializeComponent();
            Localize();
        }

        private void Localize()
        {
            lbInitialInfoCaption.Text = TextTranslator.Instance.GetText("INITIAL_INFO_HEADER");
            lbIntroduction.Text = TextTranslator.Instance.GetText("INITIAL_INFO_TEXT");
            rbNewMigration.Text = TextTranslator.Instance.GetText("INITIAL_INFO_NEW_MIGRATION");
            rbContinueMigration.Text = TextTranslator.Instance.GetText("INITIAL_INFO_CONTINUE_MIGRATION");
        }

        #region Implementation of IPage

        /// <summary>
        /// FormWizardMain sets this before it calls Init, but this page never uses it.
        /// </summary>
        public IPageParent PageParent { get; set; }

        public string BarPanelText
        {
            get { return TextTranslator.Instance.GetText("INITIAL_INFO_BAR"); }
        }

        public string BarPanelIcon
        {
            get { return "info"; }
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
            // This is the first step, so no back button is shown. FormWizardMain would also hide
            // it while no previous page is available.
            get { return false; }
        }

        public bool IsRightButton
        {
            get { return true; }
        }

        public bool Next()
        {
            // Only rbNewMigration is read: the two radio buttons share one container, so choosing
            // "continue" stores false. Save runs on every Next, even when the value is unchanged.
            MigratorSettings.Instance.StartNewMigration = rbNewMigration.Checked;
            MigratorSettings.Instance.Save();
            return true;
        }

        public bool Back()
        {
            return true;
        }

        /// <summary>
        /// The designer checks rbNewMigration by default. Setting both buttons here makes the
        /// stored setting win each time the page is shown.
        /// </summary>
        public void Init()
        {
            rbNewMigration.Checked = MigratorSettings.Instance.StartNewMigration;
            rbContinueMigration.Checked = !MigratorSettings.Instance.StartNewMigration;
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbInitialInfoCaption = new System.Windows.Forms.Label();
            this.lbIntroduction = new System.Windows.Forms.Label();
            this.rbNewMigration = new System.Windows.Forms.RadioButton();
            this.rbContinueMigration = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbInitialInfoCaption, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbIntroduction, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbNewMigration, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rbContinueMigration, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbInitialInfoCaption
            // 
            this.lbInitialInfoCaption.AutoSize = true;
            this.lbInitialInfoCaption.Location = new System.Drawing.Point(3, 3);
            this.lbInitialInfoCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lbInitialInfoCaption.Name = "lbInitialInfoCaption";
            this.lbInitialInfoCaption.Size = new System.Drawing.Size(35, 13);
            this.lbInitialInfoCaption.TabIndex = 0;
            this.lbInitialInfoCaption.Text = "label1";
            // 
            // lbIntroduction
            // 
            this.lbIntroduction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIntroduction.Location = new System.Drawing.Point(3, 53);
            this.lbIntroduction.Margin = new System.Windows.Forms.Padding(3);
            this.lbIntroduction.Name = "lbIntroduction";
            this.lbIntroduction.Size = new System.Drawing.Size(678, 194);
            this.lbIntroduction.TabIndex = 1;
            this.lbIntroduction.Text = "label2";
            // 
            // rbNewMigration
            // 
            this.rbNewMigration.AutoSize = true;
            this.rbNewMigration.Checked = true;
            this.rbNewMigration.Location = new System.Drawing.Point(3, 256);
            this.rbNewMigration.Name = "rbNewMigration";
            this.rbNewMigration.Size = new System.Drawing.Size(85, 17);
            this.rbNewMigration.TabIndex = 2;
            this.rbNewMigration.TabStop = true;
            this.rbNewMigration.Text = "radioButton1";
            this.rbNewMigration.UseVisualStyleBackColor = true;
            // 
            // rbContinueMigration
            // 
            this.rbContinueMigration.AutoSize = true;
            this.rbContinueMigration.Location = new System.Drawing.Point(3, 286);
            this.rbContinueMigration.Name = "rbContinueMigration";
            this.rbContinueMigration.Size = new System.Drawing.Size(85, 17);
            this.rbContinueMigration.TabIndex = 3;
            this.rbContinueMigration.Text = "radioButton2";
            this.rbContinueMigration.UseVisualStyleBackColor = true;
            // 
            // PageInitialInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageInitialInfo";
            this.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbInitialInfoCaption;
        private System.Windows.Forms.Label lbIntroduction;
        private System.Windows.Forms.RadioButton rbNewMigration;
        private System.Windows.Forms.RadioButton rbContinueMigration;
    }
}
