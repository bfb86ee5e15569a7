/*
 * Builds the flag check boxes in code inside flpFlags, storing each flag in its box's Tag, so OK
 * can rebuild LdapAuthenticationTypes from the ticked boxes while Cancel leaves the value given to
 * the constructor.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  /// <summary>
  /// A check box for each directory bind flag. OK keeps the ticked flags; Cancel keeps the value
  /// the dialog was opened with.
  /// </summary>
  public class FormAdFlags : Form
  {
    // Encryption and SecureSocketsLayer are one value, so one box stands for both.
    private static readonly AuthenticationTypes[] m_flags =
    {
      AuthenticationTypes.Anonymous, AuthenticationTypes.Delegation, AuthenticationTypes.Encryption,
      AuthenticationTypes.FastBind, AuthenticationTypes.ReadonlyServer, AuthenticationTypes.Sealing,
      AuthenticationTypes.Secure, AuthenticationTypes.ServerBind, AuthenticationTypes.Signing
    };

    /// <summary>
    /// Paired with m_flags by index, so both arrays must keep the same order and length; box i
    /// shows m_flagNames[i] for m_flags[i].
    /// </summary>
    private static readonly string[] m_flagNames =
    {
      "Anonymous", "Delegation", "Encryption | Ssl", "FastBind", "ReadOnly", "Sealing", "Secure", "ServerBind", "Signing"
    };

    public FormAdFlags(AuthenticationTypes authenticationTypes)
    {
      InitializeComponent();
      Text = TextTranslator.Instance.GetText("AD_FLAGS_TITLE");
      btnOk.Text = TextTranslator.Instance.GetText("BTN_OK");
      btnCancel.Text = TextTranslator.Instance.GetText("BTN_CANCEL");

      // Set before the boxes are built so that Cancel, which never runs OnBtnOkClick, returns the
      // incoming value unchanged.
      LdapAuthenticationTypes = authenticationTypes;
      for (int i = 0; i < m_flags.Length; i++)
      {
        // A box starts ticked only when every bit of its flag is set in the input; for example,
        // Secure | Signing ticks just the Secure and Signing boxes.
        flpFlags.Controls.Add(new CheckBox
        {
          AutoSize = true,
          Text = m_flagNames[i],
          Tag = m_flags[i],
          Checked = (authenticationTypes & m_flags[i]) == m_flags[i]
        });
      }
    }

    public AuthenticationTypes LdapAuthenticationTypes { get; private set; }

    private void OnBtnOkClick(object sender, EventArgs e)
    {
      // Starting from None means that input bits with no box here are dropped on OK, and OK with
      // nothing ticked gives None.
      AuthenticationTypes ticked = AuthenticationTypes.None;
      // Every control is cast to CheckBox, so flpFlags must hold only the boxes added in the
      // constructor.
      foreach (CheckBox flag in flpFlags.Controls)
      {
        if (flag.Checked)
        {
          ticked |= (AuthenticationTypes)flag.Tag;
        }
      }

      LdapAuthenticationTypes = ticked;
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.flpFlags = new System.Windows.Forms.FlowLayoutPanel();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // flpFlags
      // 
      this.flpFlags.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.flpFlags.Location = new System.Drawing.Point(12, 12);
      this.flpFlags.Name = "flpFlags";
      this.flpFlags.Size = new System.Drawing.Size(220, 230);
      this.flpFlags.TabIndex = 0;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(76, 250);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 1;
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.OnBtnOkClick);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(157, 250);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // FormAdFlags
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(244, 285);
      this.Controls.Add(this.flpFlags);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormAdFlags";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.FlowLayoutPanel flpFlags;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
  }
}
