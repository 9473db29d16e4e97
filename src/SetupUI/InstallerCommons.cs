using System;
using RENLEREN.SetupUI.WS;
using RENLEREN.SetupUI.WS.InstallerCommons;

namespace RENLEREN.SetupUI
{
    /// <summary>
    /// Asks the Installation Service about apps and their installed instances.
    /// </summary>
    internal static class InstallerCommons
    {
        public static string GetAppName(int appId)
        {
            var client = new InstallerCommonsClient("NetTcpBinding_IInstallerCommons");

            try
            {
                return client.GetAppName((Apps)appId);
            }
            finally
            {
                client.SafeClose();
            }
        }

        /// <summary>
        /// Whether the desktop app already has an instance of that name on this machine.
        /// </summary>
        public static bool AppInstanceAlreadyInstalled(int appId, string instanceVariationName)
        {
            var client = new InstallerCommonsClient("NetTcpBinding_IInstallerCommons");

            try
            {
                return client.AppInstanceAlreadyInstalled(InstallType.Desktop, (Apps)appId, instanceVariationName, Environment.Is64BitOperatingSystem);
            }
            finally
            {
                client.SafeClose();
            }
        }
    }
}
