using System.ServiceModel;
using RENLEREN.SetupUI.WS.AppInstaller;
using RENLEREN.SetupUI.WS.DataBaseManager;
using RENLEREN.SetupUI.WS.DownloadProvider;
using RENLEREN.SetupUI.WS.WebServerManager;

namespace RENLEREN.SetupUI
{
    /// <summary>
    /// Creates the clients of the Installation Service and of the download provider from the
    /// endpoints in App.config.
    /// </summary>
    internal static class WcfClientFactory
    {
        public static AppInstallerClient CreateAppInstallerClient(InstanceContext callbackInstance)
        {
            return new AppInstallerClient(callbackInstance, "NetTcpBinding_IAppInstaller");
        }

        /// <summary>
        /// The download provider is reached over the Internet, through the proxy set in the
        /// installer settings.
        /// </summary>
        public static DownloadProviderSOAPClient CreateDownloadProviderClient()
        {
            var client = new DownloadProviderSOAPClient("BasicHttpBinding_IDownloadProviderSOAP");
            var settings = InstallSettings.Load();
            var binding = (BasicHttpBinding)client.Endpoint.Binding;

            binding.UseDefaultWebProxy = settings.UseDefaultWebProxy;
            binding.ProxyAddress = settings.GetProxyUri();
            binding.BypassProxyOnLocal = settings.BypassProxyOnLocal;

            return client;
        }

        public static DataBaseManagerClient CreateInstallerDataBaseManager()
        {
            return new DataBaseManagerClient("NetTcpBinding_IDataBaseManager");
        }

        public static WebServerManagerClient CreateInstallerWebServerManager()
        {
            return new WebServerManagerClient("NetTcpBinding_IWebServerManager");
        }
    }
}
