namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  partial class FormWizardMain
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.tlpBars = new System.Windows.Forms.TableLayoutPanel();
      this.pnlPage = new System.Windows.Forms.Panel();
      this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
      this.lbStatus = new System.Windows.Forms.Label();
      this.btnLeft = new System.Windows.Forms.Button();
      this.btnRight = new System.Windows.Forms.Button();
      this.tlpMain.SuspendLayout();
      this.tlpButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpMain
      // 
      this.tlpMain.ColumnCount = 2;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 206F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMain.Controls.Add(this.tlpBars, 0, 0);
      this.tlpMain.Controls.Add(this.pnlPage, 1, 0);
      this.tlpMain.Controls.Add(this.tlpButtons, 0, 1);
      this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMain.Location = new System.Drawing.Point(0, 0);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 2;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tlpMain.Size = new System.Drawing.Size(900, 580);
      this.tlpMain.TabIndex = 0;
      // 
      // tlpBars
      // 
      this.tlpBars.BackColor = System.Drawing.SystemColors.Window;
      this.tlpBars.ColumnCount = 1;
      this.tlpBars.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpBars.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpBars.Location = new System.Drawing.Point(3, 3);
      this.tlpBars.Name = "tlpBars";
      this.tlpBars.RowCount = 0;
      this.tlpBars.Size = new System.Drawing.Size(200, 534);
      this.tlpBars.TabIndex = 0;
      // 
      // pnlPage
      // 
      this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlPage.Location = new System.Drawing.Point(209, 3);
      this.pnlPage.Name = "pnlPage";
      this.pnlPage.Size = new System.Drawing.Size(688, 534);
      this.pnlPage.TabIndex = 1;
      // 
      // tlpButtons
      // 
      this.tlpButtons.ColumnCount = 3;
      this.tlpMain.SetColumnSpan(this.tlpButtons, 2);
      this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
      this.tlpButtons.Controls.Add(this.lbStatus, 0, 0);
      this.tlpButtons.Controls.Add(this.btnLeft, 1, 0);
      this.tlpButtons.Controls.Add(this.btnRight, 2, 0);
      this.tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpButtons.Location = new System.Drawing.Point(3, 543);
      this.tlpButtons.Name = "tlpButtons";
      this.tlpButtons.RowCount = 1;
      this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpButtons.Size = new System.Drawing.Size(894, 34);
      this.tlpButtons.TabIndex = 2;
      // 
      // lbStatus
      // 
      this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbStatus.Location = new System.Drawing.Point(3, 0);
      this.lbStatus.Name = "lbStatus";
      this.lbStatus.Size = new System.Drawing.Size(708, 34);
      this.lbStatus.TabIndex = 0;
      this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnLeft
      // 
      this.btnLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.btnLeft.Location = new System.Drawing.Point(717, 5);
      this.btnLeft.Name = "btnLeft";
      this.btnLeft.Size = new System.Drawing.Size(84, 23);
      this.btnLeft.TabIndex = 1;
      this.btnLeft.UseVisualStyleBackColor = true;
      this.btnLeft.Click += new System.EventHandler(this.OnBtnLeftClick);
      // 
      // btnRight
      // 
      this.btnRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.btnRight.Location = new System.Drawing.Point(807, 5);
      this.btnRight.Name = "btnRight";
      this.btnRight.Size = new System.Drawing.Size(84, 23);
      this.btnRight.TabIndex = 2;
      this.btnRight.UseVisualStyleBackColor = true;
      this.btnRight.Click += new System.EventHandler(this.OnBtnRightClick);
      // 
      // FormWizardMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(900, 580);
      this.Controls.Add(this.tlpMain);
      this.MinimumSize = new System.Drawing.Size(916, 619);
      this.Name = "FormWizardMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.tlpMain.ResumeLayout(false);
      this.tlpButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.TableLayoutPanel tlpBars;
    private System.Windows.Forms.Panel pnlPage;
    private System.Windows.Forms.TableLayoutPanel tlpButtons;
    private System.Windows.Forms.Label lbStatus;
    private System.Windows.Forms.Button btnLeft;
    private System.Windows.Forms.Button btnRight;
  }
}
