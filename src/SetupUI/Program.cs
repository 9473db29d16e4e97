/*
 * Entry point of the setup UI. It sets the WinForms rendering defaults, then chains modal dialogs:
 * a settings dialog whose OK result feeds MultiInstallerDialog. Each dialog is disposed by its
 * using block once closed.
 */
using System;
using System.Windows.Forms;
using RENLEREN.SetupUI.WinForms;
using RENLEREN.SetupUI.WS.AppInstaller;
using RENLEREN.SetupUI.WS.InstallerCommons;

namespace RENLEREN.SetupUI
{
    internal static class Program
    {
        /// <summary>
        /// Without arguments, the server installation wizard; with an app id, the quick install
        /// of that desktop app. Either hands its settings to the installation's progress dialog.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Visual styles and text rendering must be set before any form is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length == 0)
            {
                using (var wizard = new InstallerSettingsDialog())
                {
                    if (wizard.ShowDialog() == DialogResult.OK)
                    {
                        using (var installer = new MultiInstallerDialog(wizard.InstallSettings))
                            installer.ShowDialog();
                    }
                }
            }
            else
            {
                // For example, "1" parses to 1, which is cast below to Apps.RenlerenClient.
                // Arguments after the first are ignored.
                int appId = int.Parse(args[0]);

                using (var quickInstall = new QuickInstallSettingsDialog(InstallType.Desktop, appId, null, null))
                {
                    if (quickInstall.ShowDialog() == DialogResult.OK)
                    {
                        // The desktop settings copy the dialog's choices, while the app comes from
                        // the command line and not from the dialog.
                        var settings = new DesktopInstallSettings
                        {
                            App = (WS.AppInstaller.Apps)appId,
                            InstanceVariationName = quickInstall.InstanceVariationName,
                            InstallLocation = quickInstall.InstallLocation,
                            Prefer32BitsExe = quickInstall.Prefer32BitsExe,
                            InstallVersion = quickInstall.InstallVersion,
                        };

                        using (var installer = new MultiInstallerDialog(settings))
                            installer.ShowDialog();
                    }
                }
            }
        }
    }
}
