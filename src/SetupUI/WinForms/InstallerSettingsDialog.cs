/*
 * Collects the settings for a multi-product install through a four-page wizard and publishes them
 * in InstallSettings only when the user confirms on the last page. Tab headers are locked by
 * canChangeTab, so pages change only through the Next and Back handlers. Next validates the
 * current page first, then rebuilds ignoreTabs from the product checkboxes so the database or IIS
 * page can be skipped. When the form is shown, the IIS sites are loaded synchronously and the
 * version list is fetched on a background task and bound through the captured
 * SynchronizationContext. The database page is checked with a live connection test through a
 * service before the wizard moves on, and OnFinish turns the controls into an
 * AppMultiInstallerSettings.
 */
using RENLEREN.Logging;
using RENLEREN.SetupUI.Properties;
using RENLEREN.SetupUI.WS;
using RENLEREN.SetupUI.WS.AppInstaller;
using RENLEREN.SetupUI.WS.DataBaseManager;
using RENLEREN.SetupUI.WS.DownloadProvider;
using RENLEREN.SetupUI.WS.WebServerManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace RENLEREN.SetupUI.WinForms
{
    /// <summary>
    /// Fornece um assistente de instalação
    /// </summary>
    public partial class InstallerSettingsDialog : Form
    {
        /// <summary>
        /// Verifica se os caracteres da tecla digitado são válidos para um nome de variação de instância
        /// </summary>
        private Regex rgInstanceVariationName = new Regex(@"^[a-záàâãéèêíïóôõöúçñ0-9_ -]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Verifica se há algum caractere na descrição de variação de instância que não é válido
        /// </summary>
        private Regex rgInstanceVariationNameInvalidChar = new Regex(@"[^a-záàâãéèêíïóôõöúçñ0-9_ -]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Verifica se os caracteres da tecla digitado são válidos para um número de porta TCP
        /// </summary>
        private Regex rgDbPort = new Regex(@"^[0-9]+$", RegexOptions.Compiled);

        /// <summary>
        /// Verifica se os caracteres da tecla digitado são válidos para nomes de banco de dados PostgreSQL
        /// </summary>
        private Regex rgDbName = new Regex(@"^[0-9A-Z_-]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// A single ToolTip serves both the hover help set in SetupDialog and the one-time balloon
        /// shown by txtInstance_Click.
        /// </summary>
        private ToolTip tooltip;
        /// <summary>
        /// These indices follow the order in which the designer adds the pages to wizardPages:
        /// instance, database, IIS, finish. ConfigureCurrentTab, ValidateTab, ignoreTabs and
        /// OnFinish all rely on that order.
        /// </summary>
        private const int WelcomeTabIndex = 0;
        private const int DbTabIndex = 1;
        private const int IISTabIndex = 2;
        private const int FinishTabIndex = 3;
        /// <summary>
        /// Teclas digitadas para ignorar na validação regexp
        /// </summary>
        private Keys[] keyPressIgnoredKeys;
        /// <summary>
        /// Set once the user leaves txtDbName with a value that differs, ignoring case, from what
        /// it held on entry. After that, ConfigureCurrentTab stops overwriting the name with the
        /// default, and nothing resets the flag.
        /// </summary>
        private bool dbNameManuallyChanged;
        /// <summary>
        /// Limits the explanatory balloon on txtInstance to the first click.
        /// </summary>
        private bool instanceTooltipShowed;
        /// <summary>
        /// Gate read by wizardPages_Selecting. It is true only while btnNext_Click or btnBack_Click
        /// runs, so clicks on the tab headers are cancelled.
        /// </summary>
        private bool canChangeTab;
        /// <summary>
        /// Cleared only by OnFinish. Every other close, including Cancel and the window's close
        /// box, goes through the confirmation in this_FormClosing.
        /// </summary>
        private bool askForClose = true;
        /// <summary>
        /// Captured after InitializeComponent has created controls on this thread, so it is the UI
        /// thread's context. LoadVersion posts its results to it from the background task.
        /// </summary>
        private SynchronizationContext synchronizationContext;
        /// <summary>
        /// Set only inside the callback that LoadVersion posts. It stays false if loading fails,
        /// which keeps ValidateTab from letting the first page advance.
        /// </summary>
        private bool versionLoaded;
        /// <summary>
        /// Path up to and including "\inetpub\" for the first site whose folder contains it. It
        /// stays null when no site matches or the sites never loaded, and it is handed to
        /// NewWebSiteDialog.
        /// </summary>
        private string inetpubFolder;
        /// <summary>
        /// Filled by LoadWebSites from the service. A null value means IIS is not installed.
        /// </summary>
        private Version iisVersion;
        /// <summary>
        /// Indices of pages that Next and Back step over and that OnFinish leaves out of the
        /// settings. OnBeforeChangeTab rebuilds it when the first page is left.
        /// </summary>
        private List<int> ignoreTabs = new List<int>();

        /// <summary>
        /// Gets or sets as configurações de instalação
        /// </summary>
        public AppMultiInstallerSettings InstallSettings { get; private set; }

        /// <summary>
        /// Cria uma nova instância de <see cref="InstallerSettingsDialog"/>
        /// </summary>
        public InstallerSettingsDialog()
        {
            // Must run first: the handlers below attach to controls it creates, and the context
            // captured on the next line exists only once controls exist.
            InitializeComponent();
            synchronizationContext = SynchronizationContext.Current;
            tooltip = new ToolTip();

            // Data loading waits for Shown rather than the constructor, so service calls and their
            // message boxes happen with the window already on screen.
            this.Shown += this_Shown;
            this.FormClosing += this_FormClosing;

            // Selecting is where header clicks are cancelled. SelectedIndexChanged reconfigures
            // the buttons and focus after every switch, including switches made by code.
            this.wizardPages.SelectedIndexChanged += wizardPages_SelectedIndexChanged;
            this.wizardPages.Selecting += wizardPages_Selecting;

            // KeyPress rejects non-digits as they are typed; Leave normalizes whatever ended up in
            // the field.
            this.txtDbPort.KeyPress += txtDbPort_KeyPress;
            this.txtDbPort.Leave += txtDbPort_Leave;

            // The instance field shows its help once, strips invalid characters while typing and
            // is trimmed on leave.
            this.txtInstance.Click += txtInstance_Click;
            this.txtInstance.TextChanged += txtInstance_TextChanged;
            this.txtInstance.Leave += textBoxAutoTrim_Leave;

            // Trimming on leave keeps stray spaces out of the host, user and database name that
            // are sent to the connection check and the settings.
            this.txtDbHost.Leave += textBoxAutoTrim_Leave;
            this.txtDbUser.Leave += textBoxAutoTrim_Leave;
            this.txtDbName.Leave += textBoxAutoTrim_Leave;

            // Keeps the read-only directory box in step with the selected site.
            this.cboIISWebSite.SelectedIndexChanged += cboIISWebSite_SelectedIndexChanged;

            // Remembers the text on entry in Tag so the Leave handler below can tell whether the
            // user really edited it.
            txtDbName.Enter += (sender, e) =>
            {
                txtDbName.Tag = txtDbName.Text;
            };

            // Attached after textBoxAutoTrim_Leave, so it compares the trimmed text. A change of
            // case alone, such as "Renleren" to "renleren", does not count as a manual edit, and
            // the name is lowercased either way.
            txtDbName.Leave += (sender, e) =>
            {
                if (!txtDbName.Text.Equals((string)txtDbName.Tag, StringComparison.InvariantCultureIgnoreCase))
                    this.dbNameManuallyChanged = true;
                txtDbName.Text = txtDbName.Text.ToLower();
            };

            // Read only by txtDbPort_KeyPress; the chars matching these values pass through
            // without the digit check.
            keyPressIgnoredKeys = new Keys[] { Keys.Delete, Keys.Back, Keys.Home, Keys.Shift, Keys.ControlKey };
        }

        /// <summary>
        /// Copies the selected site's physical path into the read-only txtIISAppDirectory, which
        /// ValidateTab requires to be non-empty. With no selection (index -1) the text is left as
        /// it was.
        /// </summary>
        private void cboIISWebSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            var webSite = (WebSiteInfo)cboIISWebSite.SelectedItem;
            if (webSite != null)
                this.txtIISAppDirectory.Text = System.IO.Path.Combine(webSite.PhysicalPath);
        }

        /// <summary>
        /// Cancels every page change except the ones made while a Next or Back handler holds the
        /// gate open.
        /// </summary>
        private void wizardPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!this.canChangeTab)
                e.Cancel = true;
        }

        /// <summary>
        /// Acts only when the first page is left. The database page is needed by Client or Web, and
        /// the IIS page by Web or WSApp. For example, with only WSApp checked, the database page is
        /// skipped and the IIS page is kept.
        /// </summary>
        private void OnBeforeChangeTab(int currentTabIndex)
        {
            if (currentTabIndex == WelcomeTabIndex)
            {
                if (!chkInstallClient.Checked && !chkInstallWeb.Checked)
                {
                    AddIgnoredTab(DbTabIndex); // DataBase
                }
                else
                    RemoveIgnoredTab(DbTabIndex); // DataBase

                if (!this.chkInstallWSApp.Checked && !this.chkInstallWeb.Checked)
                {
                    AddIgnoredTab(IISTabIndex); // IIS
                }
                else
                    RemoveIgnoredTab(IISTabIndex); // IIS
            }
        }

        private void txtDbPort_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            int value;

            // The port is rewritten in canonical form, e.g. "05432" becomes "5432". Text that does
            // not parse as an int, such as pasted letters, is cleared, and ValidateTab then
            // rejects the empty field.
            if (int.TryParse(txt.Text, out value))
                txt.Text = value.ToString();
            else
                txt.Text = "";
        }

        /// <summary>
        /// The balloon appears only on the first click; after that the ordinary hover tooltip set
        /// in SetupDialog remains.
        /// </summary>
        private void txtInstance_Click(object sender, EventArgs e)
        {
            if (!instanceTooltipShowed)
            {
                tooltip.Show("Variação de nome de instância, usado para diferenciar diferentes instâncias de um mesmo programa.\r\nSe o servidor terá apenas uma instância, não é necessário preencher. Exemplo: Produção, Homologação, Teste", this.txtInstance);
                instanceTooltipShowed = true;
            }
        }

        /// <summary>
        /// Shared by several text boxes, so the sender is type-checked before it is cast.
        /// </summary>
        private void textBoxAutoTrim_Leave(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox txt = (TextBox)sender;
                txt.Text = txt.Text.Trim();
            }
        }

        private void txtDbPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The typed char is compared as a Keys value, so backspace (char 8, the same value as
            // Keys.Back) matches the ignore list and is let through. Only control chars count,
            // since "." and "$" share their values with Keys.Delete and Keys.Home.
            var key = (Keys)e.KeyChar;
            if (keyPressIgnoredKeys.Contains(key) && char.IsControl(e.KeyChar))
                return;

            // Any other typed character is swallowed. Pasted text never reaches KeyPress, which is
            // why txtDbPort_Leave parses again.
            if (!rgDbPort.IsMatch(e.KeyChar.ToString()))
                e.Handled = true;
        }

        /// <summary>
        /// remove os caracteres inválidos desse campo enquanto digita
        /// </summary>
        private void txtInstance_TextChanged(object sender, EventArgs e)
        {
            // Strips every character outside the allowed set, for example "Prod@1" becomes
            // "Prod1", so pasted text is cleaned as well.
            if (this.rgInstanceVariationNameInvalidChar.IsMatch(txtInstance.Text))
            {
                // Detached so that the Text assignment below does not re-enter this handler.
                this.txtInstance.TextChanged -= this.txtInstance_TextChanged;

                // Assigning Text moves the caret, so its index is saved and then restored.
                var selectionStart = txtInstance.SelectionStart;
                txtInstance.Text = this.rgInstanceVariationNameInvalidChar.Replace(txtInstance.Text, "");
                txtInstance.SelectionStart = selectionStart;

                this.txtInstance.TextChanged += this.txtInstance_TextChanged;
            }
        }

        /// <summary>
        /// SetupDialog runs first, filling defaults and loading the IIS sites synchronously;
        /// LoadVersion then starts its background call.
        /// </summary>
        private void this_Shown(object sender, EventArgs e)
        {
            SetupDialog();
            LoadVersion();
        }

        /// <summary>
        /// A "No" answer cancels the close, so the wizard stays open with its current input.
        /// </summary>
        private void this_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.askForClose)
            {
                if (MessageBox.Show(this, "Deseja sair do instalador?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// The designer already leaves SelectedIndex at 0, so the assignment below raises no
        /// SelectedIndexChanged. This explicit call is what disables Back and focuses the instance
        /// field on first show.
        /// </summary>
        private void SetupDialog()
        {
            ConfigureCurrentTab();

            // turn the first tab selected
            this.wizardPages.SelectedIndex = WelcomeTabIndex;

            // With all three products checked, ignoreTabs stays empty until the first page is
            // left.
            this.chkInstallClient.Checked = true;
            this.chkInstallWeb.Checked = true;
            this.chkInstallWSApp.Checked = true;

            // Clears the designer's placeholder text; ValidateTab treats any text in this label as
            // an IIS error.
            this.lblIISError.Text = "";

            // help for controls
            string toolTip;

            // Each help text is attached to both the label and its input, so hovering either shows
            // it.
            toolTip = "Versão do sistema a ser instalada";
            tooltip.SetToolTip(this.lblVersion, toolTip);
            tooltip.SetToolTip(this.cboVersion, toolTip);


            toolTip = "Variação de nome de instância, usado para diferenciar diferentes instâncias de um mesmo programa.\r\nSe o servidor terá apenas uma instância, não é necessário preencher. Exemplo: Produção, Homologação, Teste";
            tooltip.SetToolTip(this.lblInstance, toolTip);
            tooltip.SetToolTip(this.txtInstance, toolTip);


            tooltip.SetToolTip(lblProductsToInstall, "Marque os produtos a serem instalados");

            toolTip = "Aplicativo Desktop necessário para criar e alterar as telas do sistema";
            tooltip.SetToolTip(this.chkInstallClient, toolTip);

            toolTip = "Aplicação Web hospedada no IIS, onde os usuários irão acessar e consumir as telas criadas";
            tooltip.SetToolTip(this.chkInstallWeb, toolTip);

            toolTip = "Web Service responsável por fazer a geração dos relatários do SAP Crystal Reports";
            tooltip.SetToolTip(this.chkInstallWSApp, toolTip);


            //dbparameter config
            toolTip = "Nome ou IP do servidor de banco de dados (PostgreSQL)";
            tooltip.SetToolTip(this.lblDbHost, toolTip);
            tooltip.SetToolTip(this.txtDbHost, toolTip);

            toolTip = "Porta do servidor de banco de dados";
            tooltip.SetToolTip(this.lblDbPort, toolTip);
            tooltip.SetToolTip(this.txtDbPort, toolTip);

            toolTip = "Usuário de acesso ao banco de dados. É necessário informar um usuário com permissão para criar de novos bancos de dados";
            tooltip.SetToolTip(this.lblDbUser, toolTip);
            tooltip.SetToolTip(this.txtDbUser, toolTip);

            toolTip = "Senha do usuário de banco de dados";
            tooltip.SetToolTip(this.lblDbPassword, toolTip);
            tooltip.SetToolTip(this.mskDbPassword, toolTip);

            toolTip = "Nome do banco de dados do sistema.";
            tooltip.SetToolTip(this.lblDbName, toolTip);
            tooltip.SetToolTip(this.txtDbName, toolTip);

            toolTip = "Nome do Web Site do IIS onde as aplicações Web Serão Hospedadas.";
            tooltip.SetToolTip(this.lblIISWebSite, toolTip);
            tooltip.SetToolTip(this.cboIISWebSite, toolTip);

            toolTip = "Adicionar novo Web Site";
            tooltip.SetToolTip(this.btnIISWebSiteAdd, toolTip);

            toolTip = "Caminho completo da pasta onde os aplicativos Web Serão instalados.";
            tooltip.SetToolTip(this.lblIISAppDirectory, toolTip);
            tooltip.SetToolTip(this.txtIISAppDirectory, toolTip);


            //defaults
            this.txtDbHost.Text = "localhost";
            // Defaults for a local PostgreSQL server: 5432 is its standard port and postgres its
            // default administrative user.
            this.txtDbPort.Text = "5432";
            this.txtDbUser.Text = "postgres";

            // A failure here is reported and the wizard stays open. btnNext retries the load
            // when it reaches the IIS tab.
            TryLoadWebSites();
        }

        /// <summary>
        /// LoadWebSites rethrows, so every caller goes through here to tell the user of a failure.
        /// </summary>
        private bool TryLoadWebSites()
        {
            // Returns false on failure, so btnIISWebSiteAdd_Click skips selecting the new site
            // when the reload fails.
            try
            {
                LoadWebSites();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível carregar os sites do IIS. " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void LoadVersion()
        {
            // The service call runs off the UI thread. The combo is only touched inside the posted
            // callback, and versionLoaded stays false until then, which keeps the first tab from
            // advancing. A failure, of the call or of a version's text, is shown to the user.
            System.Threading.Tasks.Task.Run(async () =>
            {
                // The client is created inside the task and closed in the finally block whether
                // the call succeeds or fails.
                var client = WcfClientFactory.CreateDownloadProviderClient();

                try
                {
                    // Settings.InitialStage chooses which stage's builds are requested. The
                    // continuation touches no control, since all UI work is posted below.
                    var productVersions = await client.GetLastAppBuildsAsync(Settings.InitialStage).ConfigureAwait(false);

                    // Only RENLEREN builds that are not for the legacy installer are offered. They
                    // are sorted as versions, not strings, so "10.0" comes before "9.2" and the newest
                    // is listed first.
                    var versions = productVersions.FindAll(x => x.ProductId == (int)ProductProgram.RENLEREN && !x.UseLegacyInstaller).OrderByDescending(p => Version.Parse(p.Version)).ToArray();

                    // Post queues the binding on the UI thread; the versions array is captured by
                    // the lambda.
                    synchronizationContext.Post((value) =>
                    {
                        // Version is displayed, and OnFinish later parses cboVersion.Text, so the
                        // displayed string must stay a parseable version.
                        cboVersion.DisplayMember = "Version";
                        cboVersion.ValueMember = "VersionId";
                        cboVersion.DataSource = versions;
                        this.versionLoaded = true;
                    }, null);
                }
                catch (Exception ex)
                {
                    // The exception is captured by the posted lambda, so the message box is shown
                    // on the UI thread.
                    synchronizationContext.Post((value) => MessageBox.Show("Não foi possível carregar a lista de versões disponíveis. " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error), null);
                }
                finally
                {
                    client.SafeClose();
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread and blocks it while the service answers. It first asks for the IIS
        /// version and fetches the sites only when that version is 7.0 or later.
        /// </summary>
        private void LoadWebSites()
        {
            WebServerManagerClient winIISManager = WcfClientFactory.CreateInstallerWebServerManager();

            try
            {
                this.iisVersion = winIISManager.GerVersion();
                // A null version means IIS is absent. The messages set here stay in lblIISError,
                // and ValidateTab uses that label to block the IIS tab.
                if (iisVersion == null)
                {
                    this.lblIISError.Text = "O IIS (Internet Information Services) não está instalado.";
                }
                else if (iisVersion < new Version(7, 0))
                {
                    // ToString(2) shows only major and minor, e.g. "v6.0".
                    this.lblIISError.Text = "O sistema RENLEREN é incompatível com a versão do IIS instalado neste servidor: v" + iisVersion.ToString(2);
                }
                else
                {
                    var webSites = winIISManager.GetWebSites().ToArray();

                    foreach (var ws in webSites)
                    {
                        // The match ignores case, but the substring is cut from the original path.
                        // For "C:\inetpub\wwwroot", "\inetpub\" starts at 2, 2 + 9 = 11, which
                        // gives "C:\inetpub\".
                        if (ws.PhysicalPath.ToLower().Contains(@"\inetpub\"))
                        {
                            inetpubFolder = ws.PhysicalPath.Substring(0, ws.PhysicalPath.ToLower().IndexOf(@"\inetpub\") + 9);
                            break;
                        }
                    }

                    // A supported IIS version clears any earlier error, so a successful retry
                    // unblocks the IIS page.
                    this.lblIISError.Text = "";

                    // Detached while binding, so the selection changes caused by setting
                    // DataSource do not write a directory.
                    this.cboIISWebSite.SelectedIndexChanged -= cboIISWebSite_SelectedIndexChanged;

                    this.cboIISWebSite.BeginUpdate();
                    this.cboIISWebSite.DataSource = webSites;
                    this.cboIISWebSite.ValueMember = "Name";
                    this.cboIISWebSite.DisplayMember = "Name";
                    this.cboIISWebSite.EndUpdate();
                    // Binding already selects the first site, so the selection is cleared to let
                    // the handler fill the folder when it is selected below.
                    this.cboIISWebSite.SelectedIndex = -1;

                    this.cboIISWebSite.SelectedIndexChanged += cboIISWebSite_SelectedIndexChanged;

                    // With at least one site, selecting index 0 while the handler is attached
                    // fills txtIISAppDirectory. With none, the combo stays at -1 and ValidateTab
                    // asks the user to pick a site.
                    if (cboIISWebSite.Items.Count > 0)
                        this.cboIISWebSite.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                // Logged here and rethrown with its stack intact; TryLoadWebSites turns it into a
                // message for the user.
                LogManager.EnterException(ex);
                throw;
            }
            finally
            {
                // The client is closed on success and on failure alike.
                winIISManager.SafeClose();
            }
        }

        /// <summary>
        /// Called from SetupDialog and after every page switch. Back is disabled on the first page,
        /// and Next reads "Instalar" on the last page, where btnNext_Click calls OnFinish.
        /// </summary>
        private void ConfigureCurrentTab()
        {
            int selectedIndex = wizardPages.SelectedIndex;

            btnNext.Text = "Avançar";
            btnBack.Enabled = true;

            if (selectedIndex == WelcomeTabIndex)
            {
                btnBack.Enabled = false;
            }
            else if (selectedIndex == wizardPages.TabCount - 1)
            {
                btnNext.Text = "Instalar";
            }

            switch (selectedIndex)
            {
                case WelcomeTabIndex:
                    txtInstance.Focus();
                    txtInstance.SelectAll();
                    break;
                case DbTabIndex:
                    // sets a default db name following the instance
                    if (!dbNameManuallyChanged)
                    {
                        this.txtDbName.Text = "renleren";

                        // Without a manual edit, the default is "renleren" plus the instance name
                        // with spaces removed and lowercased, e.g. "Homolog 2" gives
                        // "renleren_homolog2".
                        if (!string.IsNullOrEmpty(txtInstance.Text))
                        {
                            var instance = StringHelper.RemoveDiacritics(txtInstance.Text).Replace(" ", "");
                            this.txtDbName.Text += "_" + instance.ToLower();
                        }
                    }

                    // Focus is placed on the first database field, selecting its text so it can be
                    // overwritten.
                    txtDbHost.Focus();
                    txtDbHost.SelectAll();
                    break;
                case IISTabIndex:
                    cboIISWebSite.Focus();
                    break;
                case FinishTabIndex:
                    // cria lista de produtos a serem instalados; the labels of an earlier visit are disposed
                    while (this.flpFinishProducts.Controls.Count > 0)
                        this.flpFinishProducts.Controls[0].Dispose();
                    this.flpFinishProducts.Controls.Clear();

                    // Labels are added in checkbox order and reuse each checkbox's own text.
                    if (this.chkInstallClient.Checked)
                        this.flpFinishProducts.Controls.Add(CreateFinishProductLabel(this.chkInstallClient.Text));

                    if (this.chkInstallWeb.Checked)
                        this.flpFinishProducts.Controls.Add(CreateFinishProductLabel(this.chkInstallWeb.Text));

                    if (this.chkInstallWSApp.Checked)
                        this.flpFinishProducts.Controls.Add(CreateFinishProductLabel(this.chkInstallWSApp.Text));

                    break;
            }
        }

        /// <summary>
        /// Add and Remove keep the list free of duplicates, so a single Remove is enough to drop an
        /// index.
        /// </summary>
        private void AddIgnoredTab(int tabIndex)
        {
            if (!this.ignoreTabs.Contains(tabIndex))
                ignoreTabs.Add(tabIndex);
        }

        private void RemoveIgnoredTab(int tabIndex)
        {
            if (this.ignoreTabs.Contains(tabIndex))
                ignoreTabs.Remove(tabIndex);
        }

        /// <summary>
        /// The minimum height of 20 gives each product row an even spacing in the top-down panel.
        /// </summary>
        private Label CreateFinishProductLabel(string text)
        {
            return new Label
            {
                Text = text,
                MinimumSize = new System.Drawing.Size(0, 20),
            };
        }

        private void wizardPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            ConfigureCurrentTab();
        }

        /// <summary>
        /// Back does not validate, so the current page may hold invalid input until Next is pressed
        /// again. It steps to the nearest earlier page not in ignoreTabs; for example, from the
        /// finish page with IIS skipped it lands on the database page.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            canChangeTab = true;
            OnBeforeChangeTab(wizardPages.SelectedIndex);

            for (int index = wizardPages.SelectedIndex - 1; index >= 0; index--)
            {
                if (index < 0)
                    break; // Não esperado, pulou para um tab invalido
                else if (!ignoreTabs.Contains(index))
                {
                    wizardPages.SelectedIndex = index;
                    break;
                }
            }

            // The gate closes again, so tab header clicks stay blocked.
            canChangeTab = false;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Validation runs before the skip list is recomputed, so a failing tab keeps the
            // wizard where it is, with the tab headers still locked.
            if (!ValidateTab(wizardPages.SelectedIndex))
                return;

            canChangeTab = true;

            // Runs before the loop so that the skip list it rebuilds is the one the loop reads.
            OnBeforeChangeTab(wizardPages.SelectedIndex);

            if (wizardPages.SelectedIndex == wizardPages.TabCount - 1)
            {
                this.OnFinish();
            }
            else
                for (int index = wizardPages.SelectedIndex + 1; index < wizardPages.TabCount; index++)
                {
                    // Picks the first following page not skipped. For example, with only Client
                    // checked, Next from the database page jumps straight to the finish page.
                    if (!ignoreTabs.Contains(index))
                    {
                        // valores dependentes entre os tabs, atualiza do dependente

                        if (index == IISTabIndex) // iis options
                        {
                            // Retries the site load when the combo is empty, for example after an
                            // earlier failure; a further failure is only reported and the page
                            // still opens.
                            if (this.cboIISWebSite?.Items?.Count == 0)
                                TryLoadWebSites();
                        }

                        // While the gate is open, this passes Selecting and then raises
                        // SelectedIndexChanged, which runs ConfigureCurrentTab for the new page.
                        wizardPages.SelectedIndex = index;
                        break;
                    }
                }

            canChangeTab = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.OnCancel();
        }

        /// <summary>
        /// On failure a message is shown, usually with focus moved to the offending field, and
        /// false is returned. Pages without a case, such as the finish page, always pass.
        /// </summary>
        private bool ValidateTab(int indexOfTab)
        {
            // validate input
            switch (indexOfTab)
            {
                case WelcomeTabIndex: // app variation name
                    // Blocks the first page until the background version load has bound the combo.
                    if (!this.versionLoaded)
                    {
                        MessageBox.Show("A lista de versões disponíveis ainda não foi carregada. Por favor aguarde.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.cboVersion.Focus();
                        return false;
                    }

                    if (cboVersion.SelectedIndex == -1)
                    {
                        MessageBox.Show("Selecione a versão que desejas instalar.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.cboVersion.Focus();
                        return false;
                    }

                    // The instance name is optional: an empty or blank name passes. Otherwise
                    // every character must be in the allowed set.
                    if (!string.IsNullOrWhiteSpace(this.txtInstance.Text) && !this.rgInstanceVariationName.IsMatch(txtInstance.Text))
                    {
                        MessageBox.Show("Nome de variação de instância inválido. Utilize apenas letras sem acentuação, números, sublinhado, hífen e espaço.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtInstance.Focus();
                        return false;
                    }

                    // At least one product must be chosen; otherwise OnBeforeChangeTab would skip
                    // both the database and IIS pages and nothing would be installed.
                    if (!this.chkInstallClient.Checked && !this.chkInstallWeb.Checked && !this.chkInstallWSApp.Checked)
                    {
                        MessageBox.Show(this, "Selecione algum produto para instalar.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                case DbTabIndex: // db settings
                    // Fields are checked in on-screen order, so the first empty one gets the
                    // focus.
                    if (string.IsNullOrWhiteSpace(this.txtDbHost.Text))
                    {
                        MessageBox.Show(this, "Informe o endereço do servidor de banco de dados.", "Preenchimento Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtDbHost.Focus();
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtDbPort.Text))
                    {
                        MessageBox.Show(this, "Informe a porta do servidor de banco de dados.", "Preenchimento Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtDbPort.Focus();
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtDbUser.Text))
                    {
                        MessageBox.Show(this, "Informe o usuário de acesso ao banco de dados.", "Preenchimento Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtDbUser.Focus();
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtDbName.Text))
                    {
                        MessageBox.Show(this, "Informe o nome do banco de dados.", "Preenchimento Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtDbName.Focus();
                        return false;
                    }

                    // Once every field is filled, a real connection is attempted through the
                    // service before the page can be left.
                    DataBaseManagerClient cliDb = WcfClientFactory.CreateInstallerDataBaseManager();

                    try
                    {
                        // The port parses because KeyPress admits only digits and Leave either
                        // normalizes it or clears it. MaxLength 7 keeps it at most 9999999, within
                        // int range, and any exception here still falls into the catch.
                        var resultadoConexao = cliDb.CheckConnection(this.txtDbHost.Text, int.Parse(this.txtDbPort.Text), this.txtDbUser.Text, this.mskDbPassword.Text, this.txtDbName.Text);
                        // A Fail status shows the service's own message; an exception, such as an
                        // unreachable service, is shown in the catch. Both keep the user on this
                        // page.
                        if (resultadoConexao.Status == OperationStatus.Fail)
                        {
                            MessageBox.Show(this, resultadoConexao.Message, "Erro de conexão com o banco", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    finally
                    {
                        cliDb.SafeClose();
                    }

                    break;
                case IISTabIndex: // iis settings
                    // A non-empty label means LoadWebSites found IIS missing or older than 7.0,
                    // and the page cannot be passed.
                    if (!string.IsNullOrEmpty(this.lblIISError.Text))
                    {
                        MessageBox.Show(this, lblIISError.Text, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (this.cboIISWebSite.SelectedIndex == -1)
                    {
                        MessageBox.Show(this, "Selecione um Web Site.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cboIISWebSite.Focus();
                        return false;
                    }

                    // Filled from the site's physical path by cboIISWebSite_SelectedIndexChanged;
                    // empty if no selection ever reached that handler.
                    if (string.IsNullOrEmpty(this.txtIISAppDirectory.Text))
                    {
                        MessageBox.Show(this, "Diretório base da aplicação no IIS não foi especificado.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Aciona a configuração da instalação
        /// </summary>
        private void OnFinish()
        {
            // Reached only from the last page after validation, so every non-skipped page has
            // already passed ValidateTab.
            AppMultiInstallerSettings installSettings = new AppMultiInstallerSettings();
            // Already trimmed on leave, and possibly empty when the server hosts a single
            // instance.
            installSettings.InstanceVariationName = txtInstance.Text;

            // cboVersion.Text is the displayed Version string, already parsed successfully while
            // the list was sorted. Only major and minor are kept, e.g. "3.2.15" gives Major 3,
            // Minor 2.
            var appVersion = Version.Parse(this.cboVersion.Text);
            installSettings.ProductVersion = new ProductVersionFilter()
            {
                Stage = (ProductStages)Settings.InitialStage,
                Version = new ProductVersion()
                {
                    Major = appVersion.Major,
                    Minor = appVersion.Minor,
                }
            };

            // The web server is set only when the IIS page was not skipped; otherwise WebServer
            // keeps its default value. The site name is the selected combo text, with a fixed base
            // folder of "/".
            if (!this.ignoreTabs.Contains(IISTabIndex)) // iis
            {
                installSettings.WebServer = new WebServerInfo()
                {
                    WebSiteName = this.cboIISWebSite.Text,
                    AppBaseFolder = "/"
                };
            }

            // The database block follows the same rule; the port parses for the reasons given in
            // ValidateTab.
            if (!this.ignoreTabs.Contains(DbTabIndex))
            {
                installSettings.DataBase = new DataBaseInfo()
                {
                    Host = txtDbHost.Text,
                    Port = int.Parse(txtDbPort.Text),
                    UserName = txtDbUser.Text,
                    Password = mskDbPassword.Text,
                    Name = txtDbName.Text
                };
            }

            // Apps are listed in checkbox order: Client, Web, WSApp.
            List<Apps> apps = new List<Apps>();

            // add selected apps
            if (this.chkInstallClient.Checked)
                apps.Add(Apps.RenlerenClient);

            if (this.chkInstallWeb.Checked)
                apps.Add(Apps.RenlerenWeb);

            if (this.chkInstallWSApp.Checked)
                apps.Add(Apps.WSApp);

            installSettings.Apps = apps;

            // This is the only assignment, so InstallSettings stays unset when the dialog is
            // cancelled or closed.
            this.InstallSettings = installSettings;

            // Cleared before closing so that this_FormClosing does not ask for confirmation after
            // a confirmed install.
            this.askForClose = false;

            // close form and tell to do the installation
            if (this.Modal)
                this.DialogResult = DialogResult.OK;
            else
                this.Close();
        }

        /// <summary>
        /// askForClose is still true here, so cancelling also goes through the confirmation in
        /// this_FormClosing.
        /// </summary>
        private void OnCancel()
        {
            if (this.Modal)
                this.DialogResult = DialogResult.Cancel;
            else
                this.Close();
        }

        /// <summary>
        /// The dialog receives the inetpub root found by LoadWebSites and the instance name. After
        /// OK, the sites are reloaded and the new one is selected by Name, the combo's ValueMember.
        /// </summary>
        private void btnIISWebSiteAdd_Click(object sender, EventArgs e)
        {
            using (NewWebSiteDialog dialog = new NewWebSiteDialog(this.inetpubFolder, this.txtInstance.Text))
                if (dialog.ShowDialog(this) == DialogResult.OK && TryLoadWebSites())
                {
                    cboIISWebSite.SelectedValue = dialog.WebSiteName;
                }
        }
    }
}
