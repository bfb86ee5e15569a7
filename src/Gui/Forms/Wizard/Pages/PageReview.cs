/*
 * Wizard page that shows a read-only summary of the chosen domains, users and public-folder mode,
 * and lets the user set the log level, HTML parser and starting year before the migration starts.
 * Init reads the current values from the MigratorSettings singleton into the controls. Next and
 * Back both write the control values back to the same singleton, so edits are kept whichever way
 * the user leaves the page. The combo box indexes map one-to-one onto enum values, so item order
 * and the switch cases must change together.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorDefs.Items.Base;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Enums;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
	public class PageReview : UserControl, IPage
	{
		public PageReview()
		{
			InitializeComponent();
			// Localize adds combo items without clearing them, so it must run only once; a second
			// call would duplicate every entry and shift nothing else.
			Localize();
		}

		private void Localize()
		{
			lbReviewCaption.Text = TextTranslator.Instance.GetText("REVIEW_BAR");
			gbLogLevel.Text = TextTranslator.Instance.GetText("REVIEW_GB_LOGLEVEL");
			lbLogLevel.Text = TextTranslator.Instance.GetText("REVIEW_LABEL_LOGLEVEL");
			gbParserOptions.Text = TextTranslator.Instance.GetText("REVIEW_GB_HTML");
			lbParserOptions.Text = TextTranslator.Instance.GetText("REVIEW_LABEL_HTML");
			gbStartingYear.Text = TextTranslator.Instance.GetText("REVIEW_OPTIONS");
			lbStartingYear.Text = TextTranslator.Instance.GetText("REVIEW_STARTINGYEAR");

			// Item order is the contract for LoadSettings and SaveSettings: index 0 is Errors
			// through index 4 is Debug.
			comboLogLevel.Items.AddRange(new object[]
				{
					"Errors only",
					"High priority messages only",
					"Normal priority messages only",
					"Low priority messages only",
					"Debug logs (can be very large, in GBs)"
				});
			comboParserOptions.Items.AddRange(new object[] { "Inbuilt HTML Parser", "Native HTML Parser", "No parser" });
		}

		/// <summary>
		/// A setting that matches no case leaves SelectedIndex untouched (-1 on the first call).
		/// SaveSettings then matches no case either, so the stored value survives unchanged.
		/// </summary>
		private void LoadSettings()
		{
			switch(MigratorSettings.Instance.CurrentLogLevel)
			{
				case LogLevel.Errors:
					comboLogLevel.SelectedIndex = 0;
					break;
				case LogLevel.High:
					comboLogLevel.SelectedIndex = 1;
					break;
				case LogLevel.Normal:
					comboLogLevel.SelectedIndex = 2;
					break;
				case LogLevel.Low:
					comboLogLevel.SelectedIndex = 3;
					break;
				case LogLevel.Debug:
					comboLogLevel.SelectedIndex = 4;
					break;
			}

			// NumericUpDown throws ArgumentOutOfRangeException unless the year lies within the
			// 1900–2013 bounds set in InitializeComponent.
			nudStartYear.Value = MigratorSettings.Instance.ExchangeServerStartYear;

			switch (MigratorSettings.Instance.CurrentHtmlParserLevel)
			{
				case HtmlParserLevel.InbuiltHtmlParser:
					comboParserOptions.SelectedIndex = 0;
					break;
				case HtmlParserLevel.NativeHtmlParser:
					comboParserOptions.SelectedIndex = 1;
					break;
				case HtmlParserLevel.NoParser:
					comboParserOptions.SelectedIndex = 2;
					break;
			}
		}

		/// <summary>
		/// Inverse of LoadSettings. An index outside 0–4 or 0–2 leaves the matching setting as it
		/// was.
		/// </summary>
		private void SaveSettings()
		{
			switch (comboLogLevel.SelectedIndex)
			{
				case 0:
					MigratorSettings.Instance.CurrentLogLevel = LogLevel.Errors;
					break;
				case 1:
					MigratorSettings.Instance.CurrentLogLevel = LogLevel.High;
					break;
				case 2:
					MigratorSettings.Instance.CurrentLogLevel = LogLevel.Normal;
					break;
				case 3:
					MigratorSettings.Instance.CurrentLogLevel = LogLevel.Low;
					break;
				case 4:
					MigratorSettings.Instance.CurrentLogLevel = LogLevel.Debug;
					break;
			}

			// The control has no decimal places, so the cast only drops the decimal type; for
			// example 2005 becomes the int 2005.
			MigratorSettings.Instance.ExchangeServerStartYear = (int)nudStartYear.Value;

			switch (comboParserOptions.SelectedIndex)
			{
				case 0:
					MigratorSettings.Instance.CurrentHtmlParserLevel = HtmlParserLevel.InbuiltHtmlParser;
					break;
				case 1:
					MigratorSettings.Instance.CurrentHtmlParserLevel = HtmlParserLevel.NativeHtmlParser;
					break;
				case 2:
					MigratorSettings.Instance.CurrentHtmlParserLevel = HtmlParserLevel.NoParser;
					break;
			}

			// Runs after the switch so the logger gets the level just stored, not the previous
			// one.
			ExchangeMigratorLib.MigrationCore.Singletons.Logger.Instance.SetLogLevel(MigratorSettings.Instance.CurrentLogLevel);
		}

		#region IPage Members

		/// <summary>
		/// Backing field for PageParent, which the wizard host assigns.
		/// </summary>
		private IPageParent m_pageParent;
		public IPageParent PageParent { get { return m_pageParent; } set { m_pageParent = value; } }

		public string BarPanelText { get { return TextTranslator.Instance.GetText("REVIEW_BAR"); } }
		public string BarPanelIcon { get { return "review"; } }

		public string LeftButtonText { get { return TextTranslator.Instance.GetText("BTN_BACK"); } }
		/// <summary>
		/// The right button reads Start even though IsLastPage is false, because the next step is
		/// the migration itself.
		/// </summary>
		public string RightButtonText { get { return TextTranslator.Instance.GetText("BTN_START"); } }

		public bool IsLastPage { get { return false; } }

		public bool IsLeftButton { get { return true; } }
		public bool IsRightButton { get { return true; } }

		/// <summary>
		/// Always returns true, so saving never blocks navigation.
		/// </summary>
		public bool Next()
		{
			SaveSettings();

			return true;
		}

		public bool Back()
		{
			SaveSettings();

			return true;
		}

		#endregion


		/// <summary>
		/// Called by the wizard each time the page is shown, so the controls and summary reflect
		/// the settings as they are at that moment.
		/// </summary>
		public void Init()
		{
			LoadSettings();

			var sb = new StringBuilder();
			if (MigratorSettings.Instance.FoundDomains.Count != 0)
			{
				// Example: one domain named A with two selected items gives "Selected domain: A",
				// "Selected users:" and two lines of SourceAddress indented by two tabs.
				foreach (MigratedDomain mDomain in MigratorSettings.Instance.FoundDomains.Values)
				{
					sb.AppendLine(string.Format("Selected domain: {0}", mDomain.Name));
					sb.AppendLine("Selected users:");
					foreach (ItemBase item in mDomain.SelectedItems)
					{
						sb.AppendLine(string.Format("\t\t{0}", item.SourceAddress));
					}
				}

				// Reached only when domains exist. With no domains, the public folder choice is
				// not shown even if it is set.
				if (MigratorSettings.Instance.PublicFoldersMigration != PublicFoldersMigrationType.DontMigrate)
				{
					sb.AppendLine(string.Format("Public folders migration type: {0}", 
						(MigratorSettings.Instance.PublicFoldersMigration == PublicFoldersMigrationType.AllFoldersAsOne) ? 
						"All folders in one group"
						: 
						"Each folder in own group"));
				}
			}
			else
			{
				sb.AppendLine("No domains found");
			}

			rtbReview.Text = sb.ToString();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds components to it, hence the check.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbReviewCaption = new System.Windows.Forms.Label();
			this.rtbReview = new System.Windows.Forms.RichTextBox();
			this.gbLogLevel = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lbLogLevel = new System.Windows.Forms.Label();
			this.comboLogLevel = new System.Windows.Forms.ComboBox();
			this.gbParserOptions = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.comboParserOptions = new System.Windows.Forms.ComboBox();
			this.lbParserOptions = new System.Windows.Forms.Label();
			this.gbStartingYear = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.lbStartingYear = new System.Windows.Forms.Label();
			this.nudStartYear = new System.Windows.Forms.NumericUpDown();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbLogLevel.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gbParserOptions.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbStartingYear.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lbReviewCaption, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.rtbReview, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbLogLevel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.gbParserOptions, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.gbStartingYear, 0, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lbReviewCaption
			// 
			this.lbReviewCaption.AutoSize = true;
			this.lbReviewCaption.Location = new System.Drawing.Point(3, 3);
			this.lbReviewCaption.Margin = new System.Windows.Forms.Padding(3);
			this.lbReviewCaption.Name = "lbReviewCaption";
			this.lbReviewCaption.Size = new System.Drawing.Size(35, 13);
			this.lbReviewCaption.TabIndex = 0;
			this.lbReviewCaption.Text = "label1";
			// 
			// rtbReview
			// 
			this.rtbReview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbReview.Location = new System.Drawing.Point(3, 53);
			this.rtbReview.Name = "rtbReview";
			this.rtbReview.Size = new System.Drawing.Size(678, 321);
			this.rtbReview.TabIndex = 1;
			this.rtbReview.Text = "";
			// 
			// gbLogLevel
			// 
			this.gbLogLevel.Controls.Add(this.tableLayoutPanel2);
			this.gbLogLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbLogLevel.Location = new System.Drawing.Point(3, 380);
			this.gbLogLevel.Name = "gbLogLevel";
			this.gbLogLevel.Size = new System.Drawing.Size(678, 44);
			this.gbLogLevel.TabIndex = 2;
			this.gbLogLevel.TabStop = false;
			this.gbLogLevel.Text = "groupBox1";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.lbLogLevel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.comboLogLevel, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(672, 25);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// lbLogLevel
			// 
			this.lbLogLevel.AutoSize = true;
			this.lbLogLevel.Location = new System.Drawing.Point(3, 3);
			this.lbLogLevel.Margin = new System.Windows.Forms.Padding(3);
			this.lbLogLevel.Name = "lbLogLevel";
			this.lbLogLevel.Size = new System.Drawing.Size(35, 13);
			this.lbLogLevel.TabIndex = 0;
			this.lbLogLevel.Text = "label1";
			// 
			// comboLogLevel
			// 
			this.comboLogLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLogLevel.FormattingEnabled = true;
			this.comboLogLevel.Location = new System.Drawing.Point(339, 3);
			this.comboLogLevel.Name = "comboLogLevel";
			this.comboLogLevel.Size = new System.Drawing.Size(330, 21);
			this.comboLogLevel.TabIndex = 1;
			// 
			// gbParserOptions
			// 
			this.gbParserOptions.Controls.Add(this.tableLayoutPanel3);
			this.gbParserOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbParserOptions.Location = new System.Drawing.Point(3, 430);
			this.gbParserOptions.Name = "gbParserOptions";
			this.gbParserOptions.Size = new System.Drawing.Size(678, 44);
			this.gbParserOptions.TabIndex = 3;
			this.gbParserOptions.TabStop = false;
			this.gbParserOptions.Text = "groupBox1";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.comboParserOptions, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.lbParserOptions, 0, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(672, 25);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// comboParserOptions
			// 
			this.comboParserOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboParserOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboParserOptions.FormattingEnabled = true;
			this.comboParserOptions.Location = new System.Drawing.Point(339, 3);
			this.comboParserOptions.Name = "comboParserOptions";
			this.comboParserOptions.Size = new System.Drawing.Size(330, 21);
			this.comboParserOptions.TabIndex = 2;
			// 
			// lbParserOptions
			// 
			this.lbParserOptions.AutoSize = true;
			this.lbParserOptions.Location = new System.Drawing.Point(3, 0);
			this.lbParserOptions.Name = "lbParserOptions";
			this.lbParserOptions.Size = new System.Drawing.Size(35, 13);
			this.lbParserOptions.TabIndex = 1;
			this.lbParserOptions.Text = "label1";
			// 
			// gbStartingYear
			// 
			this.gbStartingYear.Controls.Add(this.tableLayoutPanel4);
			this.gbStartingYear.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbStartingYear.Location = new System.Drawing.Point(3, 480);
			this.gbStartingYear.Name = "gbStartingYear";
			this.gbStartingYear.Size = new System.Drawing.Size(678, 44);
			this.gbStartingYear.TabIndex = 4;
			this.gbStartingYear.TabStop = false;
			this.gbStartingYear.Text = "groupBox1";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.lbStartingYear, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.nudStartYear, 1, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(672, 25);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// lbStartingYear
			// 
			this.lbStartingYear.AutoSize = true;
			this.lbStartingYear.Location = new System.Drawing.Point(3, 0);
			this.lbStartingYear.Name = "lbStartingYear";
			this.lbStartingYear.Size = new System.Drawing.Size(35, 13);
			this.lbStartingYear.TabIndex = 0;
			this.lbStartingYear.Text = "label1";
			// 
			// nudStartYear
			// 
			this.nudStartYear.Location = new System.Drawing.Point(339, 3);
			this.nudStartYear.Maximum = new decimal(new int[] {
            2013,
            0,
            0,
            0});
			this.nudStartYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			this.nudStartYear.Name = "nudStartYear";
			this.nudStartYear.Size = new System.Drawing.Size(120, 20);
			this.nudStartYear.TabIndex = 3;
			this.nudStartYear.Value = new decimal(new int[] {
            1900,
            0,
            0,
            0});
			// 
			// PageReview
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "PageReview";
			this.Size = new System.Drawing.Size(684, 527);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.gbLogLevel.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.gbParserOptions.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.gbStartingYear.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStartYear)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Designer-created controls. tableLayoutPanel1 stacks the caption, summary box and the
		/// three option groups in five rows.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lbReviewCaption;
		private System.Windows.Forms.RichTextBox rtbReview;
		private System.Windows.Forms.GroupBox gbLogLevel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lbLogLevel;
		private System.Windows.Forms.ComboBox comboLogLevel;
		private System.Windows.Forms.GroupBox gbParserOptions;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.ComboBox comboParserOptions;
		private System.Windows.Forms.Label lbParserOptions;
		private System.Windows.Forms.GroupBox gbStartingYear;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label lbStartingYear;
		private System.Windows.Forms.NumericUpDown nudStartYear;

		#endregion
	}
}
