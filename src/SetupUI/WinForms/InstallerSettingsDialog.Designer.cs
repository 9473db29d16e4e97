namespace RENLEREN.SetupUI.WinForms
{
    partial class InstallerSettingsDialog
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.wizardPages = new RENLEREN.SetupUI.WinForms.Controls.WizardPages();
            this.tabInstance = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblProductsToInstall = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkInstallClient = new System.Windows.Forms.CheckBox();
            this.chkInstallWeb = new System.Windows.Forms.CheckBox();
            this.chkInstallWSApp = new System.Windows.Forms.CheckBox();
            this.lblInstance = new System.Windows.Forms.Label();
            this.txtInstance = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cboVersion = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabDatabase = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDbHost = new System.Windows.Forms.Label();
            this.lblDbUser = new System.Windows.Forms.Label();
            this.lblDbPassword = new System.Windows.Forms.Label();
            this.lblDbPort = new System.Windows.Forms.Label();
            this.txtDbHost = new System.Windows.Forms.TextBox();
            this.txtDbUser = new System.Windows.Forms.TextBox();
            this.txtDbPort = new System.Windows.Forms.TextBox();
            this.mskDbPassword = new System.Windows.Forms.MaskedTextBox();
            this.lblDbName = new System.Windows.Forms.Label();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabIIS = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIISWebSite = new System.Windows.Forms.Label();
            this.btnIISWebSiteAdd = new System.Windows.Forms.Button();
            this.cboIISWebSite = new System.Windows.Forms.ComboBox();
            this.lblIISError = new System.Windows.Forms.Label();
            this.lblIISAppDirectory = new System.Windows.Forms.Label();
            this.txtIISAppDirectory = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabFinish = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.flpFinishProducts = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.wizardPages.SuspendLayout();
            this.tabInstance.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabIIS.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabFinish.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.Controls.Add(this.wizardPages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnNext, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnBack, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 281);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // wizardPages
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.wizardPages, 4);
            this.wizardPages.Controls.Add(this.tabInstance);
            this.wizardPages.Controls.Add(this.tabDatabase);
            this.wizardPages.Controls.Add(this.tabIIS);
            this.wizardPages.Controls.Add(this.tabFinish);
            this.wizardPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPages.Location = new System.Drawing.Point(3, 3);
            this.wizardPages.Name = "wizardPages";
            this.wizardPages.SelectedIndex = 0;
            this.wizardPages.Size = new System.Drawing.Size(498, 241);
            this.wizardPages.TabIndex = 0;
            this.wizardPages.TabStop = false;
            // 
            // tabInstance
            // 
            this.tabInstance.Controls.Add(this.tableLayoutPanel3);
            this.tabInstance.Controls.Add(this.label10);
            this.tabInstance.Location = new System.Drawing.Point(4, 22);
            this.tabInstance.Name = "tabInstance";
            this.tabInstance.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tabInstance.Size = new System.Drawing.Size(490, 215);
            this.tabInstance.TabIndex = 0;
            this.tabInstance.Text = "Instância";
            this.tabInstance.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblProductsToInstall, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblInstance, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtInstance, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblVersion, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cboVersion, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(490, 155);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblProductsToInstall
            // 
            this.lblProductsToInstall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProductsToInstall.AutoSize = true;
            this.lblProductsToInstall.Location = new System.Drawing.Point(3, 68);
            this.lblProductsToInstall.Name = "lblProductsToInstall";
            this.lblProductsToInstall.Size = new System.Drawing.Size(41, 13);
            this.lblProductsToInstall.TabIndex = 4;
            this.lblProductsToInstall.Text = "Instalar";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkInstallClient);
            this.flowLayoutPanel1.Controls.Add(this.chkInstallWeb);
            this.flowLayoutPanel1.Controls.Add(this.chkInstallWSApp);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(133, 63);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.tableLayoutPanel3.SetRowSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(354, 89);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // chkInstallClient
            // 
            this.chkInstallClient.AutoSize = true;
            this.chkInstallClient.Location = new System.Drawing.Point(3, 3);
            this.chkInstallClient.Name = "chkInstallClient";
            this.chkInstallClient.Size = new System.Drawing.Size(103, 17);
            this.chkInstallClient.TabIndex = 0;
            this.chkInstallClient.Text = "RENLEREN Client";
            this.chkInstallClient.UseVisualStyleBackColor = true;
            // 
            // chkInstallWeb
            // 
            this.chkInstallWeb.AutoSize = true;
            this.chkInstallWeb.Location = new System.Drawing.Point(3, 26);
            this.chkInstallWeb.Name = "chkInstallWeb";
            this.chkInstallWeb.Size = new System.Drawing.Size(100, 17);
            this.chkInstallWeb.TabIndex = 1;
            this.chkInstallWeb.Text = "RENLEREN Web";
            this.chkInstallWeb.UseVisualStyleBackColor = true;
            // 
            // chkInstallWSApp
            // 
            this.chkInstallWSApp.AutoSize = true;
            this.chkInstallWSApp.Location = new System.Drawing.Point(3, 49);
            this.chkInstallWSApp.Name = "chkInstallWSApp";
            this.chkInstallWSApp.Size = new System.Drawing.Size(63, 17);
            this.chkInstallWSApp.TabIndex = 2;
            this.chkInstallWSApp.Text = "WSApp";
            this.chkInstallWSApp.UseVisualStyleBackColor = true;
            // 
            // lblInstance
            // 
            this.lblInstance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInstance.AutoSize = true;
            this.lblInstance.Location = new System.Drawing.Point(3, 38);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(110, 13);
            this.lblInstance.TabIndex = 2;
            this.lblInstance.Text = "Variação de Instância";
            // 
            // txtInstance
            // 
            this.txtInstance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtInstance.Location = new System.Drawing.Point(133, 35);
            this.txtInstance.MaxLength = 30;
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.Size = new System.Drawing.Size(190, 20);
            this.txtInstance.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(3, 8);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(40, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Versão";
            // 
            // cboVersion
            // 
            this.cboVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVersion.FormattingEnabled = true;
            this.cboVersion.Location = new System.Drawing.Point(133, 4);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new System.Drawing.Size(75, 21);
            this.cboVersion.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(0, 10);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.label10.Size = new System.Drawing.Size(369, 40);
            this.label10.TabIndex = 0;
            this.label10.Text = "Bem vindo a instalação do sistema RENLEREN";
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.tableLayoutPanel2);
            this.tabDatabase.Controls.Add(this.label6);
            this.tabDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tabDatabase.Size = new System.Drawing.Size(490, 215);
            this.tabDatabase.TabIndex = 1;
            this.tabDatabase.Text = "Banco de Dados";
            this.tabDatabase.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.tableLayoutPanel2.Controls.Add(this.lblDbHost, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblDbUser, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblDbPassword, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblDbPort, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtDbHost, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtDbUser, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtDbPort, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.mskDbPassword, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblDbName, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtDbName, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(490, 155);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblDbHost
            // 
            this.lblDbHost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDbHost.AutoSize = true;
            this.lblDbHost.Location = new System.Drawing.Point(3, 8);
            this.lblDbHost.Name = "lblDbHost";
            this.lblDbHost.Size = new System.Drawing.Size(46, 13);
            this.lblDbHost.TabIndex = 0;
            this.lblDbHost.Text = "Servidor";
            // 
            // lblDbUser
            // 
            this.lblDbUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDbUser.AutoSize = true;
            this.lblDbUser.Location = new System.Drawing.Point(3, 38);
            this.lblDbUser.Name = "lblDbUser";
            this.lblDbUser.Size = new System.Drawing.Size(43, 13);
            this.lblDbUser.TabIndex = 0;
            this.lblDbUser.Text = "Usuário";
            // 
            // lblDbPassword
            // 
            this.lblDbPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDbPassword.AutoSize = true;
            this.lblDbPassword.Location = new System.Drawing.Point(3, 68);
            this.lblDbPassword.Name = "lblDbPassword";
            this.lblDbPassword.Size = new System.Drawing.Size(38, 13);
            this.lblDbPassword.TabIndex = 0;
            this.lblDbPassword.Text = "Senha";
            // 
            // lblDbPort
            // 
            this.lblDbPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbPort.AutoSize = true;
            this.lblDbPort.Location = new System.Drawing.Point(349, 8);
            this.lblDbPort.Name = "lblDbPort";
            this.lblDbPort.Size = new System.Drawing.Size(32, 13);
            this.lblDbPort.TabIndex = 0;
            this.lblDbPort.Text = "Porta";
            // 
            // txtDbHost
            // 
            this.txtDbHost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDbHost.Location = new System.Drawing.Point(133, 5);
            this.txtDbHost.MaxLength = 50;
            this.txtDbHost.Name = "txtDbHost";
            this.txtDbHost.Size = new System.Drawing.Size(188, 20);
            this.txtDbHost.TabIndex = 0;
            // 
            // txtDbUser
            // 
            this.txtDbUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbUser.Location = new System.Drawing.Point(133, 35);
            this.txtDbUser.MaxLength = 30;
            this.txtDbUser.Name = "txtDbUser";
            this.txtDbUser.Size = new System.Drawing.Size(100, 20);
            this.txtDbUser.TabIndex = 2;
            // 
            // txtDbPort
            // 
            this.txtDbPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbPort.Location = new System.Drawing.Point(387, 5);
            this.txtDbPort.MaxLength = 7;
            this.txtDbPort.Name = "txtDbPort";
            this.txtDbPort.Size = new System.Drawing.Size(68, 20);
            this.txtDbPort.TabIndex = 1;
            // 
            // mskDbPassword
            // 
            this.mskDbPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.mskDbPassword.Location = new System.Drawing.Point(133, 65);
            this.mskDbPassword.Name = "mskDbPassword";
            this.mskDbPassword.Size = new System.Drawing.Size(100, 20);
            this.mskDbPassword.TabIndex = 3;
            this.mskDbPassword.UseSystemPasswordChar = true;
            // 
            // lblDbName
            // 
            this.lblDbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDbName.AutoSize = true;
            this.lblDbName.Location = new System.Drawing.Point(3, 98);
            this.lblDbName.Name = "lblDbName";
            this.lblDbName.Size = new System.Drawing.Size(38, 13);
            this.lblDbName.TabIndex = 0;
            this.lblDbName.Text = "Banco";
            // 
            // txtDbName
            // 
            this.txtDbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDbName.Location = new System.Drawing.Point(133, 95);
            this.txtDbName.MaxLength = 30;
            this.txtDbName.Name = "txtDbName";
            this.txtDbName.Size = new System.Drawing.Size(188, 20);
            this.txtDbName.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 10);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.label6.Size = new System.Drawing.Size(279, 40);
            this.label6.TabIndex = 0;
            this.label6.Text = "Configuração de Banco de Dados";
            // 
            // tabIIS
            // 
            this.tabIIS.Controls.Add(this.tableLayoutPanel4);
            this.tabIIS.Controls.Add(this.label12);
            this.tabIIS.Location = new System.Drawing.Point(4, 22);
            this.tabIIS.Name = "tabIIS";
            this.tabIIS.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tabIIS.Size = new System.Drawing.Size(490, 215);
            this.tabIIS.TabIndex = 2;
            this.tabIIS.Text = "IIS";
            this.tabIIS.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanel4.Controls.Add(this.lblIISWebSite, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnIISWebSiteAdd, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.cboIISWebSite, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblIISError, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblIISAppDirectory, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtIISAppDirectory, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(490, 155);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // lblIISWebSite
            // 
            this.lblIISWebSite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIISWebSite.AutoSize = true;
            this.lblIISWebSite.Location = new System.Drawing.Point(3, 8);
            this.lblIISWebSite.Name = "lblIISWebSite";
            this.lblIISWebSite.Size = new System.Drawing.Size(51, 13);
            this.lblIISWebSite.TabIndex = 0;
            this.lblIISWebSite.Text = "Web Site";
            // 
            // btnIISWebSiteAdd
            // 
            this.btnIISWebSiteAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnIISWebSiteAdd.Image = global::RENLEREN.SetupUI.Properties.Resources.Add_16x16;
            this.btnIISWebSiteAdd.Location = new System.Drawing.Point(350, 3);
            this.btnIISWebSiteAdd.Name = "btnIISWebSiteAdd";
            this.btnIISWebSiteAdd.Size = new System.Drawing.Size(32, 23);
            this.btnIISWebSiteAdd.TabIndex = 4;
            this.btnIISWebSiteAdd.UseVisualStyleBackColor = true;
            this.btnIISWebSiteAdd.Click += new System.EventHandler(this.btnIISWebSiteAdd_Click);
            // 
            // cboIISWebSite
            // 
            this.cboIISWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboIISWebSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIISWebSite.FormattingEnabled = true;
            this.cboIISWebSite.Location = new System.Drawing.Point(133, 4);
            this.cboIISWebSite.Name = "cboIISWebSite";
            this.cboIISWebSite.Size = new System.Drawing.Size(211, 21);
            this.cboIISWebSite.TabIndex = 3;
            // 
            // lblIISError
            // 
            this.lblIISError.AutoSize = true;
            this.tableLayoutPanel4.SetColumnSpan(this.lblIISError, 2);
            this.lblIISError.ForeColor = System.Drawing.Color.Red;
            this.lblIISError.Location = new System.Drawing.Point(133, 60);
            this.lblIISError.Name = "lblIISError";
            this.lblIISError.Size = new System.Drawing.Size(95, 13);
            this.lblIISError.TabIndex = 0;
            this.lblIISError.Text = "Mensagem de erro";
            // 
            // lblIISAppDirectory
            // 
            this.lblIISAppDirectory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIISAppDirectory.AutoSize = true;
            this.lblIISAppDirectory.Location = new System.Drawing.Point(3, 38);
            this.lblIISAppDirectory.Name = "lblIISAppDirectory";
            this.lblIISAppDirectory.Size = new System.Drawing.Size(46, 13);
            this.lblIISAppDirectory.TabIndex = 0;
            this.lblIISAppDirectory.Text = "Diretório";
            // 
            // txtIISAppDirectory
            // 
            this.txtIISAppDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.SetColumnSpan(this.txtIISAppDirectory, 2);
            this.txtIISAppDirectory.Location = new System.Drawing.Point(133, 35);
            this.txtIISAppDirectory.MaxLength = 30;
            this.txtIISAppDirectory.Name = "txtIISAppDirectory";
            this.txtIISAppDirectory.ReadOnly = true;
            this.txtIISAppDirectory.Size = new System.Drawing.Size(354, 20);
            this.txtIISAppDirectory.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 10);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.label12.Size = new System.Drawing.Size(170, 40);
            this.label12.TabIndex = 2;
            this.label12.Text = "Configuração do IIS";
            // 
            // tabFinish
            // 
            this.tabFinish.Controls.Add(this.tableLayoutPanel5);
            this.tabFinish.Controls.Add(this.label2);
            this.tabFinish.Location = new System.Drawing.Point(4, 22);
            this.tabFinish.Name = "tabFinish";
            this.tabFinish.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.tabFinish.Size = new System.Drawing.Size(490, 215);
            this.tabFinish.TabIndex = 3;
            this.tabFinish.Text = "Finish";
            this.tabFinish.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.flpFinishProducts, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(490, 155);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Os seguintes produtos serão instalados:";
            // 
            // flpFinishProducts
            // 
            this.flpFinishProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFinishProducts.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFinishProducts.Location = new System.Drawing.Point(3, 33);
            this.flpFinishProducts.Name = "flpFinishProducts";
            this.flpFinishProducts.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.flpFinishProducts.Size = new System.Drawing.Size(484, 119);
            this.flpFinishProducts.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 10);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.label2.Size = new System.Drawing.Size(176, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "Confirmar Instalação";
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Location = new System.Drawing.Point(387, 250);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(114, 28);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Avançar  >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.Location = new System.Drawing.Point(267, 250);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(114, 28);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "< Voltar";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(147, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // InstallerSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 301);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "InstallerSettingsDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENLEREN - Instalador de Servidor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.wizardPages.ResumeLayout(false);
            this.tabInstance.ResumeLayout(false);
            this.tabInstance.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabDatabase.ResumeLayout(false);
            this.tabDatabase.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabIIS.ResumeLayout(false);
            this.tabIIS.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tabFinish.ResumeLayout(false);
            this.tabFinish.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private RENLEREN.SetupUI.WinForms.Controls.WizardPages wizardPages;
        private System.Windows.Forms.TabPage tabDatabase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tabIIS;
        private System.Windows.Forms.TabPage tabInstance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblDbPassword;
        private System.Windows.Forms.Label lblDbUser;
        private System.Windows.Forms.Label lblDbHost;
        private System.Windows.Forms.Label lblDbPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDbHost;
        private System.Windows.Forms.TextBox txtDbUser;
        private System.Windows.Forms.TextBox txtDbPort;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblInstance;
        private System.Windows.Forms.TextBox txtInstance;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblIISWebSite;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblProductsToInstall;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chkInstallClient;
        private System.Windows.Forms.CheckBox chkInstallWeb;
        private System.Windows.Forms.CheckBox chkInstallWSApp;
        private System.Windows.Forms.Button btnIISWebSiteAdd;
        private System.Windows.Forms.Label lblIISError;
        private System.Windows.Forms.ComboBox cboIISWebSite;
        private System.Windows.Forms.MaskedTextBox mskDbPassword;
        private System.Windows.Forms.Label lblDbName;
        private System.Windows.Forms.TextBox txtDbName;
        private System.Windows.Forms.TabPage tabFinish;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpFinishProducts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblIISAppDirectory;
        private System.Windows.Forms.TextBox txtIISAppDirectory;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ComboBox cboVersion;
    }
}
