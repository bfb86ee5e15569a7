/*
 * Shows one wizard step as an icon and a label. SetImage stores the colour bitmap and a grey copy
 * made once, then shows the step as not current. After that, SetCurrent only swaps between the two
 * stored bitmaps and changes the label's font style and colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Tools;

namespace Zaltavex.ExchangeMigratorConsole.Controls
{
  /// <summary>
  /// One step in the wizard's side bar: its icon and name, in colour and bold while the step is
  /// current, grey otherwise.
  /// </summary>
  public class BarPanel : UserControl
  {
    private Bitmap m_image;
    private Bitmap m_greyImage;

    public BarPanel()
    {
      InitializeComponent();
    }

    public void SetImage(Image image)
    {
      // An Image that is not a Bitmap becomes null, which leaves the icon empty in both states.
      m_image = image as Bitmap;
      m_greyImage = m_image != null ? ImageHelper.ImageToGrey(m_image) : null;
      SetCurrent(false);
    }

    public void SetText(string text)
    {
      lbText.Text = text;
    }

    public void SetCurrent(bool isCurrent)
    {
      pbIcon.Image = isCurrent ? m_image : m_greyImage;
      lbText.Font = new Font(Font, isCurrent ? FontStyle.Bold : FontStyle.Regular);
      lbText.ForeColor = isCurrent ? SystemColors.ControlText : SystemColors.GrayText;
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.pbIcon = new System.Windows.Forms.PictureBox();
      this.lbText = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // pbIcon
      // 
      this.pbIcon.Dock = System.Windows.Forms.DockStyle.Left;
      this.pbIcon.Location = new System.Drawing.Point(0, 0);
      this.pbIcon.Name = "pbIcon";
      this.pbIcon.Size = new System.Drawing.Size(80, 60);
      this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.pbIcon.TabIndex = 0;
      this.pbIcon.TabStop = false;
      // 
      // lbText
      // 
      this.lbText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbText.Location = new System.Drawing.Point(80, 0);
      this.lbText.Name = "lbText";
      this.lbText.Size = new System.Drawing.Size(120, 60);
      this.lbText.TabIndex = 1;
      this.lbText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // BarPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lbText);
      this.Controls.Add(this.pbIcon);
      this.Name = "BarPanel";
      this.Size = new System.Drawing.Size(200, 60);
      ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.PictureBox pbIcon;
    private System.Windows.Forms.Label lbText;
  }
}
