/*
 * Presents a modal settings form where the user picks a version, a 32- or 64-bit platform, an
 * optional instance variation name and an install folder, then reads them back through the public
 * properties. The constructor builds the controls, wires the handlers and reads both Program Files
 * roots. Load fills the banner, platform and default folder, and Shown then starts a background
 * fetch of the version list whose results are posted back through the captured
 * SynchronizationContext. Typing a variation name strips disallowed characters and rewrites the
 * folder's last segment until the user edits the folder by hand. The Install button validates in
 * order and only then ends the dialog with OK.
 */
using RENLEREN.SetupUI.Properties;
using RENLEREN.SetupUI.WS;
using RENLEREN.SetupUI.WS.InstallerCommons;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RENLEREN.SetupUI.WinForms
{
    public class QuickInstallSettingsDialog : Form
    {
        /// <summary>
        /// Whole-string, case-insensitive test: one or more of a–z, the listed accented letters,
        /// digits, underscore, space or hyphen.
        /// </summary>
        private readonly Regex rgInstanceVariationName = new Regex(@"^[a-záàâãéèêíïóôõöúçñ0-9_ -]+$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches any single character outside that same set, so Replace with "" strips every
        /// disallowed character at once.
        /// </summary>
        private readonly Regex rgInstanceVariationNameInvalidChar = new Regex(@"[^a-záàâãéèêíïóôõöúçñ0-9_ -]", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private InstallType InstallType;
        private string AppName;
        private int AppId;
        private string directoryName;
        /// <summary>
        /// Set only in txtInstallFolder_Leave, and once true it stays true; from then on the
        /// variation name no longer rewrites the folder.
        /// </summary>
        private bool installFolderManuallyChanged;
        private bool enableOverrideInstallation = true;
        /// <summary>
        /// Set on the UI thread only after the list is bound, so btnInstall_Click refuses to
        /// proceed while the fetch is still running.
        /// </summary>
        private bool versionLoaded;
        /// <summary>
        /// Captured on the constructing thread; LoadVersion's pool-thread work reaches the controls
        /// only through Post on this context.
        /// </summary>
        private SynchronizationContext synchronizationContext;

        private readonly string ProgramFiles;
        private readonly string ProgramFilesX86;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Button btnInstallFolder;
        private TextBox txtInstallFolder;
        private Label label2;
        private TextBox txtInstance;
        private Button btnInstall;
        private Label lblBannerText;
        private Button btnCancel;
        private Label label3;
        private ComboBox cboVersion;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label4;
        private ComboBox cboPlatform;

        /// <summary>
        /// Obtém o nome da variação da instância informada pelo usuário.
        /// </summary>
        public string InstanceVariationName => txtInstance.Text.Trim();

        /// <summary>
        /// Obtém a pasta da instalação informada pelo usuário.
        /// </summary>
        public string InstallLocation => txtInstallFolder.Text.Trim();

        /// <summary>
        /// Index 0 is the "32-Bits" item added in InitializeComponent; index 1 is "64-Bits".
        /// </summary>
        public bool Prefer32BitsExe => cboPlatform.SelectedIndex == 0;

        /// <summary>
        /// Parses the combo's displayed text, which is the bound Version member; it yields null
        /// while nothing is selected or when the text is not a valid version.
        /// </summary>
        public Version InstallVersion
        {
            get
            {
                Version defaultVersion;
                if (Version.TryParse(cboVersion.Text, out defaultVersion))
                    return defaultVersion;
                return null;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because everything below touches the controls it
        /// creates.
        /// </summary>
        protected QuickInstallSettingsDialog()
        {
            InitializeComponent();

            synchronizationContext = SynchronizationContext.Current;

            Icon = Resources.renleren_icon_blue_white;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnInstall;
            CancelButton = btnCancel;

            var toolTip = new ToolTip();
            toolTip.SetToolTip(txtInstance, "Variação do nome da instância. Utilizado para diferenciar instâncias diferentes de um mesmo programa. Informe apenas se deseja instalar múltiplas instâncias.");
            toolTip.SetToolTip(txtInstallFolder, "Pasta de instalação do programa.");

            lblBannerText.Text = null;
            // Handlers are attached after the designer code, so setting the designer's initial
            // values fires none of them.
            cboPlatform.SelectedIndexChanged += cboPlatform_SelectedIndexChanged;
            txtInstance.TextChanged += txtInstance_TextChanged;
            btnInstallFolder.Click += btnInstallFolder_Click;
            btnInstall.Click += btnInstall_Click;
            btnCancel.Click += btnCancel_Click;
            txtInstallFolder.Enter += txtInstallFolder_Enter;
            txtInstallFolder.Leave += txtInstallFolder_Leave;

            // Load runs before Shown, so the default folder and directoryName exist before the
            // version fetch starts.
            Shown += QuickInstallSettingsDialog_Shown;
            Load += QuickInstallSettingsDialog_Load;

            // Read once; cboPlatform_SelectedIndexChanged and the default folder in Load both rely
            // on these two roots.
            ProgramFilesX86 = EnvironmentHelper.GetProgramFilesFolder(x86: true);
            ProgramFiles = EnvironmentHelper.GetProgramFilesFolder(x86: false);
        }

        public QuickInstallSettingsDialog(InstallType installType, int appId, string instanceVariationName, string installFolder) : this()
        {
            InstallType = installType;
            AppId = appId;
            // The instance text is set before the folder, so the TextChanged it fires finds an
            // empty folder and only strips invalid characters; the caller's folder on the next
            // line is kept as given.
            txtInstance.Text = instanceVariationName;
            txtInstallFolder.Text = installFolder;

        }

        private void QuickInstallSettingsDialog_Load(object sender, EventArgs e)
        {
            try
            {
                AppName = InstallerCommons.GetAppName(AppId);
                lblBannerText.Text = CreateBannerText(AppName);

                // On a 32-bit system only the 32-bit choice is offered. Setting SelectedIndex
                // fires cboPlatform_SelectedIndexChanged, so a caller-given folder under one root
                // may be moved to the other root here.
                if (!Environment.Is64BitOperatingSystem)
                {
                    cboPlatform.SelectedIndex = 0;
                    cboPlatform.Enabled = false;
                }
                else
                {
                    cboPlatform.SelectedIndex = 1;
                }

                // The default folder is built only when the caller gave none, using the root that
                // matches the platform just chosen.
                if (string.IsNullOrWhiteSpace(txtInstallFolder.Text))
                {
                    txtInstallFolder.Text = Path.Combine(cboPlatform.SelectedIndex == 1 ? ProgramFiles : ProgramFilesX86, "RENLEREN\\Client");
                }

                if (!string.IsNullOrEmpty(txtInstallFolder.Text))
                {
                    // The last segment of the starting folder, for example "Client" from
                    // "...\RENLEREN\Client", is kept as the base that txtInstance_TextChanged
                    // combines with the variation name.
                    directoryName = new DirectoryInfo(txtInstallFolder.Text).Name;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading closes the dialog through Cancel(true), skipping the
                // confirmation prompt.
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Cancel(true);
            }
        }


        private void QuickInstallSettingsDialog_Shown(object sender, EventArgs e)
        {
            txtInstance.Focus();
            LoadVersion();
        }

        private void cboPlatform_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPlatform.SelectedIndex == 1 && txtInstallFolder.Text.StartsWith(ProgramFilesX86, StringComparison.InvariantCultureIgnoreCase))
            {
                // Drops the x86 root and the separators after it and puts the rest under the
                // 64-bit root. For example, if ProgramFilesX86 is "C:\Program Files (x86)", then
                // "C:\Program Files (x86)\RENLEREN\Client" becomes "C:\Program
                // Files\RENLEREN\Client".
                txtInstallFolder.Text = Path.Combine(ProgramFiles, txtInstallFolder.Text.Substring(ProgramFilesX86.Length).TrimStart('\\'));
            }
            else if (cboPlatform.SelectedIndex == 0 && txtInstallFolder.Text.StartsWith(ProgramFiles, StringComparison.InvariantCultureIgnoreCase)
                && !txtInstallFolder.Text.StartsWith(ProgramFilesX86, StringComparison.InvariantCultureIgnoreCase))
            {
                // The extra x86 test above matters because a root such as "C:\Program Files" is
                // also a prefix of "C:\Program Files (x86)". For example, "C:\Program
                // Files\RENLEREN\Client" becomes "C:\Program Files (x86)\RENLEREN\Client".
                txtInstallFolder.Text = Path.Combine(ProgramFilesX86, txtInstallFolder.Text.Substring(ProgramFiles.Length).TrimStart('\\'));
            }
        }


        private void txtInstance_TextChanged(object sender, EventArgs e)
        {
            if (rgInstanceVariationNameInvalidChar.IsMatch(txtInstance.Text))
            {
                // Detaching the handler stops the Text assignment below from raising this method
                // again.
                txtInstance.TextChanged -= txtInstance_TextChanged;
                // The caret index is saved and restored, so replacing Text does not throw the
                // caret to the start of the box.
                int position = txtInstance.SelectionStart;
                txtInstance.Text = rgInstanceVariationNameInvalidChar.Replace(txtInstance.Text, "");
                txtInstance.SelectionStart = position;
                txtInstance.TextChanged += txtInstance_TextChanged;
            }

            //atualiza a pasta de instalação automaticamente com base no campo de variação de instância
            if (!installFolderManuallyChanged && !string.IsNullOrWhiteSpace(txtInstallFolder.Text))
            {
                // Each keystroke replaces only the last segment, so the parent folder stays fixed
                // while the name changes. directoryName comes from Load, and
                // InstallInstance.CombineName merges it with the variation text.
                var install = new DirectoryInfo(txtInstallFolder.Text);
                if (install.Parent != null)
                {
                    var parentFolder = install.Parent;
                    txtInstallFolder.Text = System.IO.Path.Combine(parentFolder.FullName, InstallInstance.CombineName(directoryName, txtInstance.Text));
                }
                else
                {
                    // With no parent, as in a drive root, the combined name is appended as a new
                    // segment instead.
                    txtInstallFolder.Text = System.IO.Path.Combine(txtInstallFolder.Text, InstallInstance.CombineName(directoryName, txtInstance.Text));
                }
            }
        }

        private void btnInstallFolder_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                // The browser starts at the current folder only when that folder exists.
                if (!string.IsNullOrWhiteSpace(txtInstallFolder.Text) && Directory.Exists(txtInstallFolder.Text))
                    fbd.SelectedPath = txtInstallFolder.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    // Choosing a folder here does not set installFolderManuallyChanged itself;
                    // only txtInstallFolder_Leave changes that flag.
                    txtInstallFolder.Text = fbd.SelectedPath;
                }
            }
        }

        private void txtInstallFolder_Enter(object sender, EventArgs e)
        {
            // Remembers the text at focus time so that Leave can tell whether the user changed it.
            txtInstallFolder.Tag = txtInstallFolder.Text;
        }

        private void txtInstallFolder_Leave(object sender, EventArgs e)
        {
            // The comparison ignores case, so changing only the letter case does not count as a
            // manual change.
            if (!installFolderManuallyChanged)
                installFolderManuallyChanged = !txtInstallFolder.Text.Equals(txtInstallFolder.Tag.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Checks run in a fixed order; each failure shows a message, focuses the offending field
        /// and returns, leaving the dialog open.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            if (!versionLoaded)
            {
                MessageBox.Show("A lista de versões disponíveis ainda não foi carregada. Por favor aguarde.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboVersion.Focus();
                return;
            }
            // This also catches the case where the fetched list turned out to be empty.
            if (cboVersion.SelectedIndex == -1)
            {
                MessageBox.Show("Selecione a versão que desejas instalar.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboVersion.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txtInstallFolder.Text))
            {
                MessageBox.Show("Informe a pasta de instalação.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtInstallFolder.SelectAll();
                txtInstallFolder.Focus();
                return;
            }
            if (IOHelper.ContainsInvalidChars(txtInstallFolder.Text.Trim()))
            {
                MessageBox.Show(@"Caracteres inválidos no caminho da instalação.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtInstallFolder.SelectAll();
                txtInstallFolder.Focus();
                return;
            }
            var variationName = (txtInstance.Text ?? string.Empty).Trim();
            // An empty variation name is allowed because the variation is optional; only a
            // non-empty one must match the whole-string pattern.
            if (variationName != string.Empty && !rgInstanceVariationName.IsMatch(variationName))
            {
                MessageBox.Show(@"Nome de variação de instância inválido. Utilize apenas letras sem acentuação, números, sublinhado, hífen e espaço.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInstance.SelectAll();
                txtInstance.Focus();
                return;
            }

            // The duplicate-instance check runs only when enableOverrideInstallation is false, and
            // it uses the trimmed InstanceVariationName.
            if (!enableOverrideInstallation)
            {
                try
                {
                    if (InstallerCommons.AppInstanceAlreadyInstalled(AppId, this.InstanceVariationName))
                    {
                        if (variationName != string.Empty)
                            MessageBox.Show($"A instância '{variationName}' já foi utilizada em outra instalação. Por favor, informe outro nome.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            MessageBox.Show("Este programa já está instalado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        txtInstance.SelectAll();
                        txtInstance.Focus();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // An existing folder that holds any file or subfolder needs a Yes before installing; a
            // missing or empty folder passes without asking.
            if (Directory.Exists(txtInstallFolder.Text) && Directory.EnumerateFileSystemEntries(txtInstallFolder.Text).Any())
            {
                var rs = MessageBox.Show("A pasta de instalação não está vazia. Deseja continuar assim mesmo?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (rs == DialogResult.No)
                {
                    txtInstallFolder.SelectAll();
                    txtInstallFolder.Focus();
                    return;
                }
            }

            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller; otherwise it is closed directly.
            if (Modal)
                this.DialogResult = DialogResult.OK;
            else
                Close();
        }

        private void LoadVersion()
        {
            // Runs fire-and-forget on the thread pool, so Shown returns at once and the form stays
            // responsive while the list loads.
            Task.Run(async () =>
            {
                // The client is created inside the task and closed in finally on every path.
                var client = WcfClientFactory.CreateDownloadProviderClient();

                try
                {
                    // ConfigureAwait(false) lets the rest run on the pool thread, so the controls are
                    // touched only inside the Posts below.
                    var productVersions = await client.GetLastAppBuildsAsync(Settings.InitialStage).ConfigureAwait(false);

                    // Keeps only entries for the RENLEREN product that don't use the legacy
                    // installer, newest first. Because Version compares numerically, "10.0.0"
                    // sorts ahead of "9.2.1".
                    var versions = productVersions
                        .FindAll(x => x.ProductId == (int)ProductProgram.RENLEREN && !x.UseLegacyInstaller)
                        .OrderByDescending(p => Version.Parse(p.Version))
                        .ToArray();

                    // The list is bound through Post so that control access stays on the UI
                    // thread.
                    synchronizationContext.Post(value =>
                    {
                        cboVersion.DisplayMember = "Version";
                        cboVersion.ValueMember = "VersionId";
                        cboVersion.DataSource = versions;

                        // Set after binding, including when the list is empty; btnInstall_Click
                        // then stops at the no-selection check instead.
                        versionLoaded = true;
                    }, null);
                }
                catch (Exception ex)
                {
                    // A failed call or a version that does not parse is shown to the user.
                    synchronizationContext.Post(value => MessageBox.Show("Não foi possível carregar a lista de versões disponíveis. " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error), null);
                }
                finally
                {
                    // Runs after success and after failure, so the client is closed either way.
                    client.SafeClose();
                }
            });
        }

        /// <summary>
        /// Cria o título que será exibido no topo da tela de instalação.
        /// </summary>
        /// <param name="instanceBaseName"></param>
        private string CreateBannerText(string instanceBaseName)
        {
            // Fills the banner at Load with the name returned by InstallerCommons.GetAppName.
            return $"Bem Vindo ao instalador do {instanceBaseName}";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Método responsável por cancelar a operação atual, exibindo uma mensagem ao usuário, composta por botões de controle.
        /// </summary>
        /// <param name="force">Flag que determina se a instalação deverá ser cancelada mesmo sem confirmação do usuário, parâmetro opcional (local)</param>
        private void Cancel(bool force = false)
        {
            // Without force the user must confirm, and the default button is the second one, "No",
            // so pressing Enter keeps the dialog open.
            if (force || MessageBox.Show("Deseja cancelar a instalação?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Closes the dialog the same way btnInstall_Click does, but with a Cancel result.
                if (Modal)
                    this.DialogResult = DialogResult.Cancel;
                else
                    Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists; base.Dispose then releases the form
            // and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out as a 3-column, 6-row table: the banner spans row 0, and rows 1 to 4
        /// hold version, platform, variation and folder, with the browse button in column 2. A
        /// right-to-left bottom panel places Install at the far right. The variation box is limited
        /// to 30 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblBannerText = new Label();
            this.label3 = new Label();
            this.cboVersion = new ComboBox();
            this.btnInstallFolder = new Button();
            this.txtInstallFolder = new TextBox();
            this.label2 = new Label();
            this.txtInstance = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.cboPlatform = new ComboBox();
            this.btnCancel = new Button();
            this.btnInstall = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblBannerText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboVersion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnInstallFolder, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtInstallFolder, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtInstance, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboPlatform, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new Size(610, 187);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblBannerText
            // 
            this.lblBannerText.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblBannerText, 3);
            this.lblBannerText.Dock = DockStyle.Fill;
            this.lblBannerText.Font = new Font("Segoe UI", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBannerText.Location = new Point(3, 0);
            this.lblBannerText.Name = "lblBannerText";
            this.lblBannerText.Size = new Size(604, 43);
            this.lblBannerText.TabIndex = 1;
            this.lblBannerText.Text = "Bem Vindo ao instalador do ......";
            this.lblBannerText.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 50);
            this.label3.Name = "label3";
            this.label3.Size = new Size(40, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Versão";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboVersion
            // 
            this.cboVersion.Anchor = AnchorStyles.Left;
            this.cboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVersion.FormattingEnabled = true;
            this.cboVersion.Location = new Point(119, 46);
            this.cboVersion.Name = "cboVersion";
            this.cboVersion.Size = new Size(91, 21);
            this.cboVersion.TabIndex = 3;
            // 
            // btnInstallFolder
            // 
            this.btnInstallFolder.Anchor = AnchorStyles.Left;
            this.btnInstallFolder.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.btnInstallFolder.FlatStyle = FlatStyle.Flat;
            this.btnInstallFolder.Image = Resources.folder_16x16;
            this.btnInstallFolder.Location = new Point(584, 126);
            this.btnInstallFolder.Margin = new Padding(0);
            this.btnInstallFolder.Name = "btnInstallFolder";
            this.btnInstallFolder.Size = new Size(26, 20);
            this.btnInstallFolder.TabIndex = 0;
            this.btnInstallFolder.UseVisualStyleBackColor = true;
            // 
            // txtInstallFolder
            // 
            this.txtInstallFolder.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtInstallFolder.Location = new Point(119, 126);
            this.txtInstallFolder.Name = "txtInstallFolder";
            this.txtInstallFolder.Size = new Size(462, 20);
            this.txtInstallFolder.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 129);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Pasta de Instalação";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtInstance
            // 
            this.txtInstance.Anchor = AnchorStyles.Left;
            this.txtInstance.Location = new Point(119, 100);
            this.txtInstance.MaxLength = 30;
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.Size = new Size(188, 20);
            this.txtInstance.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 103);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Variação de Instância";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Plataforma";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboPlatform
            // 
            this.cboPlatform.Anchor = AnchorStyles.Left;
            this.cboPlatform.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPlatform.FormattingEnabled = true;
            this.cboPlatform.Items.AddRange(new object[] {
            "32-Bits",
            "64-Bits"});
            this.cboPlatform.Location = new Point(119, 73);
            this.cboPlatform.Name = "cboPlatform";
            this.cboPlatform.Size = new Size(91, 21);
            this.cboPlatform.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(451, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInstall.FlatAppearance.BorderColor = SystemColors.ActiveBorder;
            this.btnInstall.FlatStyle = FlatStyle.Flat;
            this.btnInstall.Location = new Point(532, 3);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new Size(75, 23);
            this.btnInstall.TabIndex = 1;
            this.btnInstall.Text = "Installar";
            this.btnInstall.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnInstall.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnInstall);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(10, 197);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(610, 29);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // QuickInstallSettingsDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(630, 236);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "QuickInstallSettingsDialog";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configurações de Instalação";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
