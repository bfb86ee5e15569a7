/*
 * Runs one impersonation check per click. OnBtnTestClick checks the mailbox box, disables Test and
 * starts an ExchangeImpersonificationTestAsync for the typed address. OnTestCompleted, raised back
 * on the form's thread, unsubscribes, enables Test again and shows either success or the gathered
 * error messages.
 */
using System;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.Com.Exchange;
using Zaltavex.ExchangeMigratorLib.Utils;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  /// <summary>
  /// Asks for a mailbox, opens its Inbox through the Exchange connection built from the saved
  /// settings, impersonating it, and says whether that worked.
  /// </summary>
  public class FormTestImpersonification : Form
  {
    /// <summary>
    /// Kept so OnTestCompleted can unsubscribe from the running test; each click replaces it with a
    /// new one.
    /// </summary>
    private ExchangeImpersonificationTestAsync m_test;

    public FormTestImpersonification()
    {
      InitializeComponent();
      Text = TextTranslator.Instance.GetText("IMPERSONIFICATION_TEST_TITLE");
      // The translated format gets the impersonation type from the saved settings filled in before
      // Colon is applied.
      lbMailbox.Text = Utils.SafeStringFormat(TextTranslator.Instance.GetText("IMPERSONIFICATION_TEST_MAILBOX"),
        MigratorSettings.Instance.ExchangeServerImpersonificationType).Colon();
      btnTest.Text = TextTranslator.Instance.GetText("BTN_TEST");
      btnClose.Text = TextTranslator.Instance.GetText("BTN_CLOSE");
    }

    private void OnBtnTestClick(object sender, EventArgs e)
    {
      if (Utils.VerifyTextBox(tbMailbox))
      {
        // Test stays disabled until OnTestCompleted, so the form runs one test at a time.
        btnTest.Enabled = false;
        lbResult.Text = Utils.Dots(TextTranslator.Instance.GetText("IMPERSONIFICATION_TEST_RUNNING"));
        m_test = new ExchangeImpersonificationTestAsync(tbMailbox.Text);
        m_test.AsyncOperationCompleted += OnTestCompleted;
        m_test.BeginAsyncOperation();
      }
    }

    private void OnTestCompleted(object sender, AsyncOperationBase.AsyncOperationCompletedEventArgs e)
    {
      // AsyncOperationBase posts completion through the operation created in BeginAsyncOperation,
      // so this runs on the form's thread and may touch controls.
      m_test.AsyncOperationCompleted -= OnTestCompleted;
      btnTest.Enabled = true;
      // ErrorOccured is true when any message was gathered, whether DoWork added it or threw;
      // ErrorsString joins the messages one per line into the failure text.
      lbResult.Text = e.ErrorOccured
        ? Utils.SafeStringFormat(TextTranslator.Instance.GetText("IMPERSONIFICATION_TEST_FAILED"), e.ErrorsString)
        : TextTranslator.Instance.GetText("IMPERSONIFICATION_TEST_SUCCEEDED");
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lbMailbox = new System.Windows.Forms.Label();
      this.tbMailbox = new System.Windows.Forms.TextBox();
      this.lbResult = new System.Windows.Forms.Label();
      this.btnTest = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbMailbox
      // 
      this.lbMailbox.AutoSize = true;
      this.lbMailbox.Location = new System.Drawing.Point(12, 15);
      this.lbMailbox.Name = "lbMailbox";
      this.lbMailbox.Size = new System.Drawing.Size(35, 13);
      this.lbMailbox.TabIndex = 0;
      // 
      // tbMailbox
      // 
      this.tbMailbox.Location = new System.Drawing.Point(12, 35);
      this.tbMailbox.Name = "tbMailbox";
      this.tbMailbox.Size = new System.Drawing.Size(400, 20);
      this.tbMailbox.TabIndex = 1;
      // 
      // lbResult
      // 
      this.lbResult.Location = new System.Drawing.Point(12, 65);
      this.lbResult.Name = "lbResult";
      this.lbResult.Size = new System.Drawing.Size(400, 60);
      this.lbResult.TabIndex = 2;
      // 
      // btnTest
      // 
      this.btnTest.Location = new System.Drawing.Point(256, 135);
      this.btnTest.Name = "btnTest";
      this.btnTest.Size = new System.Drawing.Size(75, 23);
      this.btnTest.TabIndex = 3;
      this.btnTest.UseVisualStyleBackColor = true;
      this.btnTest.Click += new System.EventHandler(this.OnBtnTestClick);
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(337, 135);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 4;
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // FormTestImpersonification
      // 
      this.AcceptButton = this.btnTest;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(424, 170);
      this.Controls.Add(this.lbMailbox);
      this.Controls.Add(this.tbMailbox);
      this.Controls.Add(this.lbResult);
      this.Controls.Add(this.btnTest);
      this.Controls.Add(this.btnClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormTestImpersonification";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label lbMailbox;
    private System.Windows.Forms.TextBox tbMailbox;
    private System.Windows.Forms.Label lbResult;
    private System.Windows.Forms.Button btnTest;
    private System.Windows.Forms.Button btnClose;
  }
}
