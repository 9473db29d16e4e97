/*
 * Asks for a new IIS web site's name, HTTP port and folder, and creates the site through the web
 * server manager of the Installation Service. On load it asks the service for the next free port.
 * On Criar it checks the name, sends the trimmed name, the port and the trimmed folder to
 * CreateWebSite, and sets DialogResult.OK only when the status is Success. The folder box follows
 * the name until the user changes the folder by hand. Each service call opens its own client and
 * closes it in a finally block.
 */
using RENLEREN.SetupUI.Properties;
using RENLEREN.SetupUI.WS;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RENLEREN.SetupUI.WinForms
{
    /// <summary>
    /// Adiciona um novo Web Site ao IIS
    /// </summary>
    public class NewWebSiteDialog : Form
    {
        /// <summary>
        /// The name is appended to this without a separator, so a value of C:\inetpub\ with the
        /// name RENLEREN gives C:\inetpub\RENLEREN.
        /// </summary>
        private readonly string inetpubFolder;
        /// <summary>
        /// This is set only when the folder box loses focus with different text, and it is never
        /// reset, so from then on the name no longer rewrites the folder.
        /// </summary>
        private bool physicalPathManuallyChanged;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblName;
        private TextBox txtName;
        private Label lblPort;
        private NumericUpDown numPort;
        private Label lblPhysicalPath;
        private TextBox txtPhysicalPath;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// Obtém o nome do Web Site criado.
        /// </summary>
        public string WebSiteName => txtName.Text.Trim();

        /// <param name="inetpubFolder">Pasta inetpub do IIS, terminada em "\", onde fica a pasta do novo site</param>
        /// <param name="instanceVariationName">Variação de instância, que compõe o nome sugerido</param>
        public NewWebSiteDialog(string inetpubFolder, string instanceVariationName)
        {
            InitializeComponent();

            this.inetpubFolder = inetpubFolder;
            Icon = Resources.renleren_icon_blue_white;
            // Enter triggers Criar, and Esc triggers Cancelar, whose DialogResult of Cancel closes
            // the modal dialog without creating anything.
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            var toolTip = new ToolTip();
            toolTip.SetToolTip(txtName, "Nome do novo Web Site do IIS.");
            toolTip.SetToolTip(numPort, "Porta HTTP do Web Site.");
            toolTip.SetToolTip(txtPhysicalPath, "Pasta física do Web Site.");

            // The folder follows the name until the user edits the folder itself.
            txtName.TextChanged += (sender, e) =>
            {
                if (!physicalPathManuallyChanged)
                    txtPhysicalPath.Text = this.inetpubFolder + WebSiteName;
            };
            // The Tag keeps the text from when the box gained focus, so the Leave handler can tell
            // whether the user changed it.
            txtPhysicalPath.Enter += (sender, e) => txtPhysicalPath.Tag = txtPhysicalPath.Text;
            txtPhysicalPath.Leave += (sender, e) =>
            {
                // The comparison ignores case, so retyping the same path in another case does not
                // stop the folder from following the name.
                if (!txtPhysicalPath.Text.Equals((string)txtPhysicalPath.Tag, StringComparison.InvariantCultureIgnoreCase))
                    physicalPathManuallyChanged = true;
            };
            btnOk.Click += btnOk_Click;
            Load += NewWebSiteDialog_Load;

            // This is assigned after the handlers are attached, so the TextChanged handler also
            // fills the suggested folder.
            txtName.Text = InstallInstance.CombineName("RENLEREN", instanceVariationName);
        }

        private void NewWebSiteDialog_Load(object sender, EventArgs e)
        {
            var client = WcfClientFactory.CreateInstallerWebServerManager();

            try
            {
                // A port outside 1 to 65535 makes the NumericUpDown setter throw
                // ArgumentOutOfRangeException. That error is shown like a service failure, and the
                // designer default of 80 is kept.
                numPort.Value = client.GetNextAvailablePort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // SafeClose aborts the client when closing fails, for example after a faulted
                // call.
                client.SafeClose();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A name made only of spaces is rejected here, because WebSiteName trims the text
            // before it is sent.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                MessageBox.Show(this, "Informe o nome do Web Site.", "Preenchimento Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }

            var client = WcfClientFactory.CreateInstallerWebServerManager();
            string error;

            // The client is closed before any message is shown, so no session stays open while
            // the user reads it.
            try
            {
                var result = client.CreateWebSite(WebSiteName, (int)numPort.Value, txtPhysicalPath.Text.Trim());
                // Any status other than Success, Cancelled included, is treated as a failure and
                // reported with the service's message.
                error = result.Status == OperationStatus.Success ? null : result.Message;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                client.SafeClose();
            }

            if (error != null)
            {
                MessageBox.Show(this, error, "Erro ao criar o Web Site", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting DialogResult on a modal form closes it, and the caller then reads
            // WebSiteName.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three fixed 28-pixel rows of label and field, with the buttons flowing right to
        /// left at the bottom so that Criar sits rightmost. The port box is limited to 1 to 65535.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblPort = new Label();
            this.numPort = new NumericUpDown();
            this.lblPhysicalPath = new Label();
            this.txtPhysicalPath = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPort, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numPort, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPhysicalPath, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPhysicalPath, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new Size(440, 90);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            this.lblName.Text = "Nome";
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 1;
            // 
            // lblPort
            // 
            this.lblPort.Anchor = AnchorStyles.Left;
            this.lblPort.AutoSize = true;
            this.lblPort.Name = "lblPort";
            this.lblPort.Text = "Porta";
            // 
            // numPort
            // 
            this.numPort.Anchor = AnchorStyles.Left;
            this.numPort.Minimum = 1;
            this.numPort.Maximum = 65535;
            this.numPort.Value = 80;
            this.numPort.Name = "numPort";
            this.numPort.Size = new Size(91, 20);
            this.numPort.TabIndex = 2;
            // 
            // lblPhysicalPath
            // 
            this.lblPhysicalPath.Anchor = AnchorStyles.Left;
            this.lblPhysicalPath.AutoSize = true;
            this.lblPhysicalPath.Name = "lblPhysicalPath";
            this.lblPhysicalPath.Text = "Diretório";
            // 
            // txtPhysicalPath
            // 
            this.txtPhysicalPath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtPhysicalPath.Name = "txtPhysicalPath";
            this.txtPhysicalPath.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Criar";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancelar";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // NewWebSiteDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(460, 140);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewWebSiteDialog";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Novo Web Site";
            ((ISupportInitialize)(this.numPort)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
