namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages
{
    partial class PageTargetServer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTargetServer));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbZaltaVexServer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tbZaltaVexServerMailPath = new System.Windows.Forms.TextBox();
            this.btnZaltaVexServerMailPath = new System.Windows.Forms.Button();
            this.lbZaltaVexServerMailPath = new System.Windows.Forms.Label();
            this.lbZaltaVexServerLocation = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tbZaltaVexServerLocation = new System.Windows.Forms.TextBox();
            this.nudZaltaVexServerPort = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.cbZaltaVexServerUseSsl = new System.Windows.Forms.CheckBox();
            this.cbZaltaVexServerTrustCertificate = new System.Windows.Forms.CheckBox();
            this.gbZaltaVexServerAdmin = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tbZaltaVexServerAdminDomain = new System.Windows.Forms.TextBox();
            this.tbZaltaVexServerAdminPassword = new System.Windows.Forms.TextBox();
            this.tbZaltaVexServerAdminUsername = new System.Windows.Forms.TextBox();
            this.lbZaltaVexServerAdminDomain = new System.Windows.Forms.Label();
            this.lbZaltaVexServerAdminPassword = new System.Windows.Forms.Label();
            this.lbZaltaVexServerAdminUsername = new System.Windows.Forms.Label();
            this.cbZaltaVexServerAdminUseEmailAddress = new System.Windows.Forms.CheckBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.gbPublicFolders = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.comboZaltaVexServerPublicFolders = new System.Windows.Forms.ComboBox();
            this.lbZaltaVexServerPublicFolders = new System.Windows.Forms.Label();
            this.comboPublicFoldersTargetDomain = new System.Windows.Forms.ComboBox();
            this.lbPublicFoldersTargetDomain = new System.Windows.Forms.Label();
            this.lbExchangeSourcePublicFoldersAddress = new System.Windows.Forms.Label();
            this.tbExchangeSourcePublicFoldersAddress = new System.Windows.Forms.TextBox();
            this.lbTargetServerCaption = new System.Windows.Forms.Label();
            this.toolTipTargetServer = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gbZaltaVexServer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZaltaVexServerPort)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbZaltaVexServerAdmin.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbPublicFolders.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbZaltaVexServer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbZaltaVexServerAdmin, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbPublicFolders, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbTargetServerCaption, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.78576F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32.78576F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.59178F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.83671F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gbZaltaVexServer
            // 
            this.gbZaltaVexServer.Controls.Add(this.tableLayoutPanel2);
            this.gbZaltaVexServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZaltaVexServer.Location = new System.Drawing.Point(3, 53);
            this.gbZaltaVexServer.Name = "gbZaltaVexServer";
            this.gbZaltaVexServer.Size = new System.Drawing.Size(678, 150);
            this.gbZaltaVexServer.TabIndex = 0;
            this.gbZaltaVexServer.TabStop = false;
            this.gbZaltaVexServer.Text = "groupBox1";
            this.toolTipTargetServer.SetToolTip(this.gbZaltaVexServer, resources.GetString("gbZaltaVexServer.ToolTip"));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbZaltaVexServerMailPath, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbZaltaVexServerLocation, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.45573F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.45573F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.08854F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(672, 131);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Controls.Add(this.tbZaltaVexServerMailPath, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnZaltaVexServerMailPath, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(336, 68);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(336, 63);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // tbZaltaVexServerMailPath
            // 
            this.tbZaltaVexServerMailPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbZaltaVexServerMailPath.Location = new System.Drawing.Point(3, 3);
            this.tbZaltaVexServerMailPath.Name = "tbZaltaVexServerMailPath";
            this.tbZaltaVexServerMailPath.Size = new System.Drawing.Size(300, 20);
            this.tbZaltaVexServerMailPath.TabIndex = 4;
            this.tbZaltaVexServerMailPath.Enter += new System.EventHandler(this.OnTextBoxEnter);
            // 
            // btnZaltaVexServerMailPath
            // 
            this.btnZaltaVexServerMailPath.Location = new System.Drawing.Point(309, 3);
            this.btnZaltaVexServerMailPath.Name = "btnZaltaVexServerMailPath";
            this.btnZaltaVexServerMailPath.Size = new System.Drawing.Size(24, 19);
            this.btnZaltaVexServerMailPath.TabIndex = 5;
            this.btnZaltaVexServerMailPath.Text = "...";
            this.btnZaltaVexServerMailPath.UseVisualStyleBackColor = true;
            this.btnZaltaVexServerMailPath.Click += new System.EventHandler(this.btnZaltaVexServerMailPath_Click);
            // 
            // lbZaltaVexServerMailPath
            // 
            this.lbZaltaVexServerMailPath.AutoSize = true;
            this.lbZaltaVexServerMailPath.Location = new System.Drawing.Point(3, 71);
            this.lbZaltaVexServerMailPath.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerMailPath.Name = "lbZaltaVexServerMailPath";
            this.lbZaltaVexServerMailPath.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerMailPath.TabIndex = 3;
            this.lbZaltaVexServerMailPath.Text = "label6";
            // 
            // lbZaltaVexServerLocation
            // 
            this.lbZaltaVexServerLocation.AutoSize = true;
            this.lbZaltaVexServerLocation.Location = new System.Drawing.Point(3, 3);
            this.lbZaltaVexServerLocation.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerLocation.Name = "lbZaltaVexServerLocation";
            this.lbZaltaVexServerLocation.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerLocation.TabIndex = 4;
            this.lbZaltaVexServerLocation.Text = "label8";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.tbZaltaVexServerLocation, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.nudZaltaVexServerPort, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(336, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(336, 34);
            this.tableLayoutPanel7.TabIndex = 7;
            // 
            // tbZaltaVexServerLocation
            // 
            this.tbZaltaVexServerLocation.Location = new System.Drawing.Point(3, 3);
            this.tbZaltaVexServerLocation.Name = "tbZaltaVexServerLocation";
            this.tbZaltaVexServerLocation.Size = new System.Drawing.Size(262, 20);
            this.tbZaltaVexServerLocation.TabIndex = 0;
            this.tbZaltaVexServerLocation.Enter += new System.EventHandler(this.OnTextBoxEnter);
            // 
            // nudZaltaVexServerPort
            // 
            this.nudZaltaVexServerPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.nudZaltaVexServerPort.Location = new System.Drawing.Point(271, 3);
            this.nudZaltaVexServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudZaltaVexServerPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudZaltaVexServerPort.Name = "nudZaltaVexServerPort";
            this.nudZaltaVexServerPort.Size = new System.Drawing.Size(62, 20);
            this.nudZaltaVexServerPort.TabIndex = 1;
            this.nudZaltaVexServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZaltaVexServerPort.Value = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.cbZaltaVexServerUseSsl, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.cbZaltaVexServerTrustCertificate, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(339, 37);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(330, 28);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // cbZaltaVexServerUseSsl
            // 
            this.cbZaltaVexServerUseSsl.AutoSize = true;
            this.cbZaltaVexServerUseSsl.Location = new System.Drawing.Point(168, 3);
            this.cbZaltaVexServerUseSsl.Name = "cbZaltaVexServerUseSsl";
            this.cbZaltaVexServerUseSsl.Size = new System.Drawing.Size(80, 17);
            this.cbZaltaVexServerUseSsl.TabIndex = 3;
            this.cbZaltaVexServerUseSsl.Text = "checkBox1";
            this.cbZaltaVexServerUseSsl.UseVisualStyleBackColor = true;
            this.cbZaltaVexServerUseSsl.CheckedChanged += new System.EventHandler(this.cbZaltaVexServerUseSsl_CheckedChanged);
            // 
            // cbZaltaVexServerTrustCertificate
            // 
            this.cbZaltaVexServerTrustCertificate.AutoSize = true;
            this.cbZaltaVexServerTrustCertificate.Location = new System.Drawing.Point(3, 3);
            this.cbZaltaVexServerTrustCertificate.Name = "cbZaltaVexServerTrustCertificate";
            this.cbZaltaVexServerTrustCertificate.Size = new System.Drawing.Size(80, 17);
            this.cbZaltaVexServerTrustCertificate.TabIndex = 2;
            this.cbZaltaVexServerTrustCertificate.Text = "checkBox1";
            this.cbZaltaVexServerTrustCertificate.UseVisualStyleBackColor = true;
            // 
            // gbZaltaVexServerAdmin
            // 
            this.gbZaltaVexServerAdmin.Controls.Add(this.tableLayoutPanel3);
            this.gbZaltaVexServerAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbZaltaVexServerAdmin.Location = new System.Drawing.Point(3, 209);
            this.gbZaltaVexServerAdmin.Name = "gbZaltaVexServerAdmin";
            this.gbZaltaVexServerAdmin.Size = new System.Drawing.Size(678, 150);
            this.gbZaltaVexServerAdmin.TabIndex = 1;
            this.gbZaltaVexServerAdmin.TabStop = false;
            this.gbZaltaVexServerAdmin.Text = "groupBox2";
            this.toolTipTargetServer.SetToolTip(this.gbZaltaVexServerAdmin, resources.GetString("gbZaltaVexServerAdmin.ToolTip"));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tbZaltaVexServerAdminDomain, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tbZaltaVexServerAdminPassword, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbZaltaVexServerAdminUsername, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lbZaltaVexServerAdminDomain, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.lbZaltaVexServerAdminPassword, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbZaltaVexServerAdminUsername, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbZaltaVexServerAdminUseEmailAddress, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.btnTest, 1, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0005F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0005F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.0005F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.99851F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(672, 131);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // tbZaltaVexServerAdminDomain
            // 
            this.tbZaltaVexServerAdminDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbZaltaVexServerAdminDomain.Location = new System.Drawing.Point(339, 55);
            this.tbZaltaVexServerAdminDomain.Name = "tbZaltaVexServerAdminDomain";
            this.tbZaltaVexServerAdminDomain.Size = new System.Drawing.Size(330, 20);
            this.tbZaltaVexServerAdminDomain.TabIndex = 8;
            this.tbZaltaVexServerAdminDomain.Enter += new System.EventHandler(this.OnTextBoxEnter);
            // 
            // tbZaltaVexServerAdminPassword
            // 
            this.tbZaltaVexServerAdminPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbZaltaVexServerAdminPassword.Location = new System.Drawing.Point(339, 29);
            this.tbZaltaVexServerAdminPassword.Name = "tbZaltaVexServerAdminPassword";
            this.tbZaltaVexServerAdminPassword.PasswordChar = '*';
            this.tbZaltaVexServerAdminPassword.Size = new System.Drawing.Size(330, 20);
            this.tbZaltaVexServerAdminPassword.TabIndex = 7;
            this.tbZaltaVexServerAdminPassword.Enter += new System.EventHandler(this.OnTextBoxEnter);
            // 
            // tbZaltaVexServerAdminUsername
            // 
            this.tbZaltaVexServerAdminUsername.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbZaltaVexServerAdminUsername.Location = new System.Drawing.Point(339, 3);
            this.tbZaltaVexServerAdminUsername.Name = "tbZaltaVexServerAdminUsername";
            this.tbZaltaVexServerAdminUsername.Size = new System.Drawing.Size(330, 20);
            this.tbZaltaVexServerAdminUsername.TabIndex = 6;
            this.tbZaltaVexServerAdminUsername.Enter += new System.EventHandler(this.OnTextBoxEnter);
            // 
            // lbZaltaVexServerAdminDomain
            // 
            this.lbZaltaVexServerAdminDomain.AutoSize = true;
            this.lbZaltaVexServerAdminDomain.Location = new System.Drawing.Point(3, 55);
            this.lbZaltaVexServerAdminDomain.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerAdminDomain.Name = "lbZaltaVexServerAdminDomain";
            this.lbZaltaVexServerAdminDomain.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerAdminDomain.TabIndex = 3;
            this.lbZaltaVexServerAdminDomain.Text = "label3";
            // 
            // lbZaltaVexServerAdminPassword
            // 
            this.lbZaltaVexServerAdminPassword.AutoSize = true;
            this.lbZaltaVexServerAdminPassword.Location = new System.Drawing.Point(3, 29);
            this.lbZaltaVexServerAdminPassword.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerAdminPassword.Name = "lbZaltaVexServerAdminPassword";
            this.lbZaltaVexServerAdminPassword.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerAdminPassword.TabIndex = 4;
            this.lbZaltaVexServerAdminPassword.Text = "label4";
            // 
            // lbZaltaVexServerAdminUsername
            // 
            this.lbZaltaVexServerAdminUsername.AutoSize = true;
            this.lbZaltaVexServerAdminUsername.Location = new System.Drawing.Point(3, 3);
            this.lbZaltaVexServerAdminUsername.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerAdminUsername.Name = "lbZaltaVexServerAdminUsername";
            this.lbZaltaVexServerAdminUsername.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerAdminUsername.TabIndex = 5;
            this.lbZaltaVexServerAdminUsername.Text = "label5";
            // 
            // cbZaltaVexServerAdminUseEmailAddress
            // 
            this.cbZaltaVexServerAdminUseEmailAddress.AutoSize = true;
            this.cbZaltaVexServerAdminUseEmailAddress.Location = new System.Drawing.Point(339, 81);
            this.cbZaltaVexServerAdminUseEmailAddress.Name = "cbZaltaVexServerAdminUseEmailAddress";
            this.cbZaltaVexServerAdminUseEmailAddress.Size = new System.Drawing.Size(80, 17);
            this.cbZaltaVexServerAdminUseEmailAddress.TabIndex = 9;
            this.cbZaltaVexServerAdminUseEmailAddress.Text = "checkBox1";
            this.cbZaltaVexServerAdminUseEmailAddress.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTest.Location = new System.Drawing.Point(594, 107);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 21);
            this.btnTest.TabIndex = 10;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.OnBtnTestClick);
            // 
            // gbPublicFolders
            // 
            this.gbPublicFolders.Controls.Add(this.tableLayoutPanel4);
            this.gbPublicFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPublicFolders.Location = new System.Drawing.Point(3, 365);
            this.gbPublicFolders.Name = "gbPublicFolders";
            this.gbPublicFolders.Size = new System.Drawing.Size(678, 111);
            this.gbPublicFolders.TabIndex = 2;
            this.gbPublicFolders.TabStop = false;
            this.gbPublicFolders.Text = "groupBox3";
            this.toolTipTargetServer.SetToolTip(this.gbPublicFolders, resources.GetString("gbPublicFolders.ToolTip"));
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.comboZaltaVexServerPublicFolders, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbZaltaVexServerPublicFolders, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboPublicFoldersTargetDomain, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbPublicFoldersTargetDomain, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbExchangeSourcePublicFoldersAddress, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tbExchangeSourcePublicFoldersAddress, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(672, 92);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // comboZaltaVexServerPublicFolders
            // 
            this.comboZaltaVexServerPublicFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboZaltaVexServerPublicFolders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboZaltaVexServerPublicFolders.FormattingEnabled = true;
            this.comboZaltaVexServerPublicFolders.Location = new System.Drawing.Point(339, 3);
            this.comboZaltaVexServerPublicFolders.Name = "comboZaltaVexServerPublicFolders";
            this.comboZaltaVexServerPublicFolders.Size = new System.Drawing.Size(330, 21);
            this.comboZaltaVexServerPublicFolders.TabIndex = 11;
            this.comboZaltaVexServerPublicFolders.SelectedIndexChanged += new System.EventHandler(this.OnZaltaVexServerPublicFoldersSelectedIndexChanged);
            // 
            // lbZaltaVexServerPublicFolders
            // 
            this.lbZaltaVexServerPublicFolders.AutoSize = true;
            this.lbZaltaVexServerPublicFolders.Location = new System.Drawing.Point(3, 3);
            this.lbZaltaVexServerPublicFolders.Margin = new System.Windows.Forms.Padding(3);
            this.lbZaltaVexServerPublicFolders.Name = "lbZaltaVexServerPublicFolders";
            this.lbZaltaVexServerPublicFolders.Size = new System.Drawing.Size(35, 13);
            this.lbZaltaVexServerPublicFolders.TabIndex = 1;
            this.lbZaltaVexServerPublicFolders.Text = "label2";
            // 
            // comboPublicFoldersTargetDomain
            // 
            this.comboPublicFoldersTargetDomain.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboPublicFoldersTargetDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPublicFoldersTargetDomain.FormattingEnabled = true;
            this.comboPublicFoldersTargetDomain.Location = new System.Drawing.Point(339, 33);
            this.comboPublicFoldersTargetDomain.Name = "comboPublicFoldersTargetDomain";
            this.comboPublicFoldersTargetDomain.Size = new System.Drawing.Size(330, 21);
            this.comboPublicFoldersTargetDomain.TabIndex = 12;
            this.comboPublicFoldersTargetDomain.SelectedIndexChanged += new System.EventHandler(this.OnPublicFoldersTargetDomainSelectedIndexChanged);
            // 
            // lbPublicFoldersTargetDomain
            // 
            this.lbPublicFoldersTargetDomain.AutoSize = true;
            this.lbPublicFoldersTargetDomain.Location = new System.Drawing.Point(3, 33);
            this.lbPublicFoldersTargetDomain.Margin = new System.Windows.Forms.Padding(3);
            this.lbPublicFoldersTargetDomain.Name = "lbPublicFoldersTargetDomain";
            this.lbPublicFoldersTargetDomain.Size = new System.Drawing.Size(35, 13);
            this.lbPublicFoldersTargetDomain.TabIndex = 3;
            this.lbPublicFoldersTargetDomain.Text = "label1";
            // 
            // lbExchangeSourcePublicFoldersAddress
            // 
            this.lbExchangeSourcePublicFoldersAddress.AutoSize = true;
            this.lbExchangeSourcePublicFoldersAddress.Location = new System.Drawing.Point(3, 60);
            this.lbExchangeSourcePublicFoldersAddress.Name = "lbExchangeSourcePublicFoldersAddress";
            this.lbExchangeSourcePublicFoldersAddress.Size = new System.Drawing.Size(35, 13);
            this.lbExchangeSourcePublicFoldersAddress.TabIndex = 11;
            this.lbExchangeSourcePublicFoldersAddress.Text = "label1";
            // 
            // tbExchangeSourcePublicFoldersAddress
            // 
            this.tbExchangeSourcePublicFoldersAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbExchangeSourcePublicFoldersAddress.Location = new System.Drawing.Point(339, 63);
            this.tbExchangeSourcePublicFoldersAddress.Name = "tbExchangeSourcePublicFoldersAddress";
            this.tbExchangeSourcePublicFoldersAddress.Size = new System.Drawing.Size(330, 20);
            this.tbExchangeSourcePublicFoldersAddress.TabIndex = 13;
            // 
            // lbTargetServerCaption
            // 
            this.lbTargetServerCaption.AutoSize = true;
            this.lbTargetServerCaption.Location = new System.Drawing.Point(3, 3);
            this.lbTargetServerCaption.Margin = new System.Windows.Forms.Padding(3);
            this.lbTargetServerCaption.Name = "lbTargetServerCaption";
            this.lbTargetServerCaption.Size = new System.Drawing.Size(35, 13);
            this.lbTargetServerCaption.TabIndex = 4;
            this.lbTargetServerCaption.Text = "label7";
            // 
            // PageTargetServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageTargetServer";
            this.Size = new System.Drawing.Size(684, 527);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbZaltaVexServer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZaltaVexServerPort)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.gbZaltaVexServerAdmin.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbPublicFolders.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbZaltaVexServer;
        private System.Windows.Forms.GroupBox gbZaltaVexServerAdmin;
        private System.Windows.Forms.GroupBox gbPublicFolders;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.NumericUpDown nudZaltaVexServerPort;
        private System.Windows.Forms.TextBox tbZaltaVexServerMailPath;
        private System.Windows.Forms.Button btnZaltaVexServerMailPath;
        private System.Windows.Forms.TextBox tbZaltaVexServerLocation;
        private System.Windows.Forms.Label lbZaltaVexServerMailPath;
        private System.Windows.Forms.Label lbZaltaVexServerLocation;
        private System.Windows.Forms.TextBox tbZaltaVexServerAdminPassword;
        private System.Windows.Forms.TextBox tbZaltaVexServerAdminUsername;
        private System.Windows.Forms.Label lbZaltaVexServerAdminPassword;
        private System.Windows.Forms.Label lbZaltaVexServerAdminUsername;
        private System.Windows.Forms.ComboBox comboZaltaVexServerPublicFolders;
        private System.Windows.Forms.Label lbZaltaVexServerPublicFolders;
        private System.Windows.Forms.Label lbTargetServerCaption;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.CheckBox cbZaltaVexServerUseSsl;
        private System.Windows.Forms.TextBox tbZaltaVexServerAdminDomain;
        private System.Windows.Forms.Label lbZaltaVexServerAdminDomain;
        private System.Windows.Forms.CheckBox cbZaltaVexServerAdminUseEmailAddress;
        private System.Windows.Forms.CheckBox cbZaltaVexServerTrustCertificate;
        private System.Windows.Forms.ComboBox comboPublicFoldersTargetDomain;
        private System.Windows.Forms.Label lbPublicFoldersTargetDomain;
        private System.Windows.Forms.Label lbExchangeSourcePublicFoldersAddress;
        private System.Windows.Forms.TextBox tbExchangeSourcePublicFoldersAddress;
        private System.Windows.Forms.ToolTip toolTipTargetServer;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    }
}
