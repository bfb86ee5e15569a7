/*
 * Shows the message with translated Yes, No and Ok buttons, hiding each button whose flag is
 * missing; the caller reads the pressed button's DialogResult.
 */
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  /// <summary>
  /// A modal message with one button for each flag set; each button closes with its DialogResult.
  /// </summary>
  public class FormCustomMessageBox : Form
  {
    public FormCustomMessageBox(string message, CustomMessageBoxButtons buttons)
    {
      InitializeComponent();
      Text = TextTranslator.Instance.GetText("APP_TITLE");
      lbMessage.Text = message;
      btnYes.Text = TextTranslator.Instance.GetText("BTN_YES");
      btnNo.Text = TextTranslator.Instance.GetText("BTN_NO");
      btnOk.Text = TextTranslator.Instance.GetText("BTN_OK");
      // Each button needs its whole flag in buttons, so Yes | Ok shows Yes and Ok and hides No.
      btnYes.Visible = (buttons & CustomMessageBoxButtons.Yes) == CustomMessageBoxButtons.Yes;
      btnNo.Visible = (buttons & CustomMessageBoxButtons.No) == CustomMessageBoxButtons.No;
      btnOk.Visible = (buttons & CustomMessageBoxButtons.Ok) == CustomMessageBoxButtons.Ok;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Buttons flow right to left in the order Ok, No, Yes, so Yes sits leftmost and hidden ones
    /// leave no gap.
    /// </summary>
    private void InitializeComponent()
    {
      this.lbMessage = new System.Windows.Forms.Label();
      this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnNo = new System.Windows.Forms.Button();
      this.btnYes = new System.Windows.Forms.Button();
      this.flpButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbMessage
      // 
      this.lbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbMessage.Location = new System.Drawing.Point(0, 0);
      this.lbMessage.Name = "lbMessage";
      this.lbMessage.Padding = new System.Windows.Forms.Padding(10);
      this.lbMessage.Size = new System.Drawing.Size(434, 131);
      this.lbMessage.TabIndex = 0;
      this.lbMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // flpButtons
      // 
      this.flpButtons.Controls.Add(this.btnOk);
      this.flpButtons.Controls.Add(this.btnNo);
      this.flpButtons.Controls.Add(this.btnYes);
      this.flpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flpButtons.Location = new System.Drawing.Point(0, 131);
      this.flpButtons.Name = "flpButtons";
      this.flpButtons.Size = new System.Drawing.Size(434, 35);
      this.flpButtons.TabIndex = 1;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.UseVisualStyleBackColor = true;
      // 
      // btnNo
      // 
      this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
      this.btnNo.Name = "btnNo";
      this.btnNo.Size = new System.Drawing.Size(75, 23);
      this.btnNo.TabIndex = 1;
      this.btnNo.UseVisualStyleBackColor = true;
      // 
      // btnYes
      // 
      this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
      this.btnYes.Name = "btnYes";
      this.btnYes.Size = new System.Drawing.Size(75, 23);
      this.btnYes.TabIndex = 2;
      this.btnYes.UseVisualStyleBackColor = true;
      // 
      // FormCustomMessageBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(434, 166);
      this.Controls.Add(this.lbMessage);
      this.Controls.Add(this.flpButtons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormCustomMessageBox";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.flpButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lbMessage;
    private System.Windows.Forms.FlowLayoutPanel flpButtons;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnNo;
    private System.Windows.Forms.Button btnYes;
  }
}
