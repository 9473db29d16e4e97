/*
 * Runs the installer's dialogs end to end on a WinForms UI thread driven through the Ui helper,
 * against service endpoints and a PostgreSQL server reached through environment variables. Each
 * test starts a UI action, finds the open form, sets texts, clicks buttons and reads message
 * boxes, then waits for the UI run to end and checks the settings or service state it left behind.
 * Parallel test runs are turned off for the whole assembly, so these tests, which share open
 * forms, service state and an on-disk settings file, run one after another.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RENLEREN.SetupUI;
using RENLEREN.SetupUI.WinForms;
using RENLEREN.SetupUI.WS.AppInstaller;
using RENLEREN.SetupUI.WS.DownloadProvider;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENLEREN.Tests.SetupUI
{
    /// <summary>
    /// The installer's jobs through its real dialogs, under Xvfb, against the stand-ins of stubs/
    /// and the PostgreSQL server that test.sh starts.
    /// </summary>
    public class InstallerJobsTests
    {
        /// <summary>
        /// Database connection details come from the environment, with local defaults.
        /// </summary>
        private static readonly string DbPort = Environment.GetEnvironmentVariable("RENLEREN_PG_PORT") ?? "5432";
        private static readonly string DbUser = Environment.GetEnvironmentVariable("RENLEREN_PG_USER") ?? "renleren";
        private static readonly string DbPassword = Environment.GetEnvironmentVariable("RENLEREN_PG_PASSWORD") ?? "renleren";

        /// <summary>
        /// Invokes the installer's own entry point by reflection, wrapping args as its single
        /// string[] argument; no args opens the server wizard and "1" the desktop quick install, as
        /// the tests below expect.
        /// </summary>
        private static void Main(params string[] args)
        {
            typeof(InstallerSettingsDialog).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private static string NewInstanceName()
        {
            // Next(1000, 9999) gives a suffix from 1000 to 9998, so repeated runs mostly use new
            // instance names.
            return "Homolog " + new Random().Next(1000, 9999);
        }

        private static void WaitForVersions(Form form)
        {
            var versions = Ui.Find<ComboBox>(form, "cboVersion");
            // The version list fills in later, so this polls until the combo holds at least one
            // item.
            Ui.WaitUntil(() => Ui.Do(form, () => versions.Items.Count) > 0);
        }

        [Fact]
        public void ServerWizard_ChecksTheDatabaseAndHandsOverTheSettings()
        {
            var instance = NewInstanceName();

            using (var ui = new Ui(() => Main()))
            {
                var wizard = Ui.Form<InstallerSettingsDialog>();
                var versions = Ui.Find<ComboBox>(wizard, "cboVersion");
                WaitForVersions(wizard);

                // Newest first; the legacy build, the RC and the other product are left out.
                Assert.Equal(new[] { "10.0.12", "2.1.340", "2.0.215" },
                    Ui.Do(wizard, () => versions.Items.Cast<ProductVersionInfo>().Select(v => v.Version).ToArray()));
                // Index 1 is 2.1.340, which the settings checks later expect as version 2.1 at the
                // Final stage.
                Ui.Do(wizard, () => versions.SelectedIndex = 1);
                Ui.SetText(wizard, "txtInstance", instance);
                Ui.Click(wizard, "btnNext");

                // The default database name is renleren_ plus the instance with spaces removed,
                // lowercased: 'Homolog 1234' gives 'renleren_homolog1234'.
                Assert.Equal("renleren_" + instance.Replace(" ", "").ToLower(), Ui.Text(wizard, "txtDbName"));

                Ui.SetText(wizard, "txtDbHost", " ");
                // Each ClickLater here is followed by Ui.Message, which returns the text of the
                // message box that the click brings up.
                Ui.ClickLater(wizard, "btnNext");
                Assert.Equal("Informe o endereço do servidor de banco de dados.", Ui.Message());
                // After a failed check the tab headers stay locked.
                var pages = Ui.Find<TabControl>(wizard, "wizardPages");
                Ui.Do(wizard, () => pages.SelectedIndex = 3);
                Assert.Equal(1, Ui.Do(wizard, () => pages.SelectedIndex));

                Ui.SetText(wizard, "txtDbHost", "localhost");
                Ui.SetText(wizard, "txtDbPort", DbPort);
                Ui.SetText(wizard, "txtDbUser", DbUser);
                // A wrong password reaches the database server, and its authentication error is
                // what the wizard shows.
                Ui.SetText(wizard, "mskDbPassword", "wrong");
                Ui.ClickLater(wizard, "btnNext");
                Assert.Contains("password authentication failed", Ui.Message());
                Assert.Equal(1, Ui.Do(wizard, () => pages.SelectedIndex));

                // The database manager fails on port 0: the error is shown and the wizard stays.
                Ui.SetText(wizard, "txtDbPort", "0");
                Ui.ClickLater(wizard, "btnNext");
                Ui.Message();
                Assert.Equal(1, Ui.Do(wizard, () => pages.SelectedIndex));
                Ui.SetText(wizard, "txtDbPort", DbPort);

                Ui.SetText(wizard, "mskDbPassword", DbPassword);
                Ui.Click(wizard, "btnNext");
                // Once the database is accepted, the wizard moves to the web server page, filled
                // in with the default site and folder.
                Assert.Equal("Default Web Site", Ui.Text(wizard, "cboIISWebSite"));
                Assert.Equal(@"C:\inetpub\wwwroot", Ui.Text(wizard, "txtIISAppDirectory"));

                Ui.Click(wizard, "btnNext");
                // On the last page the Next button reads 'Instalar', and clicking it runs the
                // installation.
                Assert.Equal("Instalar", Ui.Text(wizard, "btnNext"));
                Ui.Click(wizard, "btnNext");

                Assert.True(ui.Finished());

                var settings = wizard.InstallSettings;
                Assert.Equal(instance, settings.InstanceVariationName);
                Assert.Equal(2, settings.ProductVersion.Version.Major);
                Assert.Equal(1, settings.ProductVersion.Version.Minor);
                Assert.Equal(ProductStages.Final, settings.ProductVersion.Stage);
                Assert.Equal(new[] { "localhost", DbPort, DbUser, DbPassword, "renleren_" + instance.Replace(" ", "").ToLower() },
                    new[] { settings.DataBase.Host, settings.DataBase.Port.ToString(), settings.DataBase.UserName, settings.DataBase.Password, settings.DataBase.Name });
                Assert.Equal("Default Web Site", settings.WebServer.WebSiteName);
                // No app checkbox was touched, so the settings list client, web and WSApp, in that
                // order.
                Assert.Equal(new[] { Apps.RenlerenClient, Apps.RenlerenWeb, Apps.WSApp }, settings.Apps.ToArray());

                // The progress dialog ran the installation: the service recorded the instance.
                Assert.True(InstallerCommons.AppInstanceAlreadyInstalled((int)Apps.WSApp, instance));
            }
        }

        [Fact]
        public void NewWebSite_IsCreatedAndSelectedInTheWizard()
        {
            var instance = NewInstanceName();

            // Opens the wizard directly instead of through Main, and disposes it once ShowDialog
            // returns.
            using (var ui = new Ui(() => { using (var wizard = new InstallerSettingsDialog()) wizard.ShowDialog(); }))
            {
                var wizard = Ui.Form<InstallerSettingsDialog>();
                WaitForVersions(wizard);
                Ui.SetText(wizard, "txtInstance", instance);
                // With client and web unchecked, one Next goes from page 0 straight to page 2, the
                // web server page, skipping the database page that the first test reaches.
                Ui.Do(wizard, () => Ui.Find<CheckBox>(wizard, "chkInstallClient").Checked = false);
                Ui.Do(wizard, () => Ui.Find<CheckBox>(wizard, "chkInstallWeb").Checked = false);
                Ui.Click(wizard, "btnNext");
                Assert.Equal(2, Ui.Do(wizard, () => Ui.Find<TabControl>(wizard, "wizardPages").SelectedIndex));

                Ui.ClickLater(wizard, "btnIISWebSiteAdd");
                var dialog = Ui.Form<NewWebSiteDialog>();
                // The new-site dialog proposes a name and folder built from the instance name, and
                // a port of at least 8080.
                Assert.Equal("RENLEREN " + instance, Ui.Text(dialog, "txtName"));
                Assert.Equal(@"C:\inetpub\RENLEREN " + instance, Ui.Text(dialog, "txtPhysicalPath"));
                Assert.True(Ui.Do(dialog, () => Ui.Find<NumericUpDown>(dialog, "numPort").Value) >= 8080);

                Ui.SetText(dialog, "txtName", "");
                Ui.ClickLater(dialog, "btnOk");
                Assert.Equal("Informe o nome do Web Site.", Ui.Message());

                // The duplicate check ignores case: 'default web site' clashes with 'Default Web
                // Site'.
                Ui.SetText(dialog, "txtName", "default web site");
                Ui.ClickLater(dialog, "btnOk");
                Assert.Equal("Já existe um Web Site com o nome 'default web site'.", Ui.Message());

                var name = "Loja " + instance;
                Ui.SetText(dialog, "txtName", name);
                Ui.ClickLater(dialog, "btnOk");

                // After OK the wizard selects the new site and puts the app folder under
                // C:\inetpub, named after the site.
                Ui.WaitUntil(() => Ui.Text(wizard, "cboIISWebSite") == name);
                Assert.Equal(@"C:\inetpub\" + name, Ui.Text(wizard, "txtIISAppDirectory"));
            }
        }

        /// <summary>
        /// Shows a MultiInstallerDialog for the given settings on the UI thread and takes the
        /// result from its Complete event; observe runs inside that handler while the dialog and
        /// its controls still exist, so it can read their final state. When failed is true a
        /// message box is expected, and its text is returned in observed instead.
        /// </summary>
        private static AppInstallerResult RunInstallation(AppMultiInstallerSettings settings, Func<Form, string> observe, out string observed, bool failed = false)
        {
            AppInstallerResult result = null;
            string seen = null;
            string message = null;

            using (var ui = new Ui(() =>
            {
                using (var dialog = new MultiInstallerDialog(settings))
                {
                    dialog.Complete += (sender, e) =>
                    {
                        result = e.InstallerResult;
                        seen = observe(dialog);
                    };
                    dialog.ShowDialog();
                }
            }))
            {
                if (failed)
                    message = Ui.Message();

                Assert.True(ui.Finished());
            }

            observed = failed ? message : seen;
            return result;
        }

        [Fact]
        public void Installation_ShowsProgressAndCompletesWithTheServiceResult()
        {
            var settings = new AppMultiInstallerSettings
            {
                InstanceVariationName = NewInstanceName(),
                ProductVersion = new ProductVersionFilter { Stage = ProductStages.Final, Version = new ProductVersion { Major = 2, Minor = 1 } },
                Apps = new System.Collections.Generic.List<Apps> { Apps.RenlerenClient, Apps.RenlerenWeb },
            };

            string screen;
            // The observer joins the four label texts and the two progress bar values with |,
            // giving one string to compare.
            var result = RunInstallation(settings, dialog => string.Join("|",
                new[] { "lblDownload", "lblDownloadStatus", "lblInstalling", "lblInstallingStatus" }.Select(name => dialog.Controls.Find(name, true)[0].Text)
                .Concat(new[] { "progressDownload", "progressInstalling" }.Select(name => ((ProgressBar)dialog.Controls.Find(name, true)[0]).Value.ToString()))), out screen);

            Assert.Equal(AppInstallerStatus.Success, result.Status);
            Assert.Equal($"Instalado: RENLEREN Client, RENLEREN Web 2.1.340 (instância {settings.InstanceVariationName}).", result.Message);
            // The labels end on RENLEREN Web 2.1.340, both marked Concluído, and both bars stand
            // at 100.
            Assert.Equal("Adquirindo RENLEREN Web 2.1.340|Concluído|Aplicando RENLEREN Web 2.1.340|Concluído|100|100", screen);

            // Minor 9 asks for version 2.9, which has no download; the failure shows up both in
            // the result and in the message box.
            settings.ProductVersion.Version.Minor = 9;
            var failed = RunInstallation(settings, dialog => null, out screen, failed: true);
            Assert.Equal(AppInstallerStatus.Failed, failed.Status);
            Assert.Equal("A versão 2.9 não está disponível para download.", failed.Message);
            Assert.Equal(failed.Message, screen);
        }

        [Fact]
        public void DesktopQuickInstall_InstallsTheAppWhereChosen()
        {
            // Paths are built by plain concatenation, so the folder returned here must already end
            // in a backslash.
            var programFiles = EnvironmentHelper.GetProgramFilesFolder(x86: false);
            var instance = NewInstanceName();
            var folder = programFiles + @"RENLEREN\Client " + instance;

            using (var ui = new Ui(() => Main("1")))
            {
                var dialog = Ui.Form<QuickInstallSettingsDialog>();
                Assert.Equal("Bem Vindo ao instalador do RENLEREN Client", Ui.Text(dialog, "lblBannerText"));
                Assert.Equal("64-Bits", Ui.Text(dialog, "cboPlatform"));
                Assert.Equal(programFiles + @"RENLEREN\Client", Ui.Text(dialog, "txtInstallFolder"));
                WaitForVersions(dialog);
                Assert.Equal("10.0.12", Ui.Text(dialog, "cboVersion"));

                // The instance box drops '$' and '?', and the install folder follows the instance
                // name as it is typed.
                Ui.SetText(dialog, "txtInstance", instance + "$?");
                Assert.Equal(instance, Ui.Text(dialog, "txtInstance"));
                Assert.EndsWith("Client " + instance, Ui.Text(dialog, "txtInstallFolder"));

                // A '?' in the folder path is rejected only when Install is pressed.
                Ui.SetText(dialog, "txtInstallFolder", programFiles + @"RENLEREN\Cli?ent");
                Ui.ClickLater(dialog, "btnInstall");
                Assert.Equal("Caracteres inválidos no caminho da instalação.", Ui.Message());

                Ui.SetText(dialog, "txtInstallFolder", folder);
                Ui.Click(dialog, "btnInstall");

                Assert.True(ui.Finished());
            }

            Assert.True(Directory.Exists(folder));
            // App id 1 must now be recorded as installed for this instance.
            Assert.True(InstallerCommons.AppInstanceAlreadyInstalled(1, instance));
            // Directory.Delete without recursion throws if the install left anything inside the
            // folder.
            Directory.Delete(folder);
        }

        [Fact]
        public void InstallSettings_RoundTripAndGiveTheDownloadProviderItsProxy()
        {
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "RENLEREN", "Installation Service", "settings.xml");
            // The current settings file, if any, is kept as bytes and restored in finally, so the
            // test leaves the settings as it found them.
            var before = File.Exists(file) ? File.ReadAllBytes(file) : null;

            try
            {
                new InstallSettings { UseDefaultWebProxy = false, ProxyAddress = "http://proxy.local:3128/", BypassProxyOnLocal = true }.Save();
                Assert.True(InstallSettings.FileExists());

                var loaded = InstallSettings.Load();
                Assert.False(loaded.UseDefaultWebProxy);
                Assert.True(loaded.BypassProxyOnLocal);
                Assert.Equal(new Uri("http://proxy.local:3128/"), loaded.GetProxyUri());

                // The download-provider client takes the saved proxy settings into its
                // BasicHttpBinding.
                var client = WcfClientFactory.CreateDownloadProviderClient();
                var binding = (System.ServiceModel.BasicHttpBinding)client.Endpoint.Binding;
                Assert.False(binding.UseDefaultWebProxy);
                Assert.Equal(new Uri("http://proxy.local:3128/"), binding.ProxyAddress);
                Assert.True(binding.BypassProxyOnLocal);

                // With no file, Load returns defaults that use the system proxy; an address that
                // is not a URI gives a null proxy URI.
                File.Delete(file);
                Assert.True(InstallSettings.Load().UseDefaultWebProxy);
                Assert.Null(new InstallSettings { ProxyAddress = "not a url" }.GetProxyUri());
            }
            finally
            {
                if (before != null)
                    File.WriteAllBytes(file, before);
                else
                    File.Delete(file);
            }
        }
    }
}
