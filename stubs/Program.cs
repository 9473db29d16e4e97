// Stand-ins for the Installation Service and the download provider, one console program.
// Usage: RENLEREN.Stubs.exe [--iis-version VERSION]
// Without --iis-version the web server manager answers that IIS is not installed.
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Threading;

namespace RENLEREN.Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int index = Array.IndexOf(args, "--iis-version");
            var iisVersion = index >= 0 && index + 1 < args.Length ? Version.Parse(args[index + 1]) : null;

            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");

            foreach (ChannelEndpointElement endpoint in client.Endpoints)
            {
                ServiceHost host;
                Type contract;

                switch (endpoint.Contract)
                {
                    case "WS.AppInstaller.IAppInstaller":
                        host = new ServiceHost(typeof(AppInstaller));
                        contract = typeof(RENLEREN.SetupUI.WS.AppInstaller.IAppInstaller);
                        break;
                    case "WS.DataBaseManager.IDataBaseManager":
                        host = new ServiceHost(typeof(DataBaseManager));
                        contract = typeof(RENLEREN.SetupUI.WS.DataBaseManager.IDataBaseManager);
                        break;
                    case "WS.WebServerManager.IWebServerManager":
                        host = new ServiceHost(new WebServerManager(iisVersion));
                        contract = typeof(RENLEREN.SetupUI.WS.WebServerManager.IWebServerManager);
                        break;
                    case "WS.InstallerCommons.IInstallerCommons":
                        host = new ServiceHost(typeof(InstallerCommonsService));
                        contract = typeof(RENLEREN.SetupUI.WS.InstallerCommons.IInstallerCommons);
                        break;
                    case "WS.DownloadProvider.IDownloadProviderSOAP":
                        host = new ServiceHost(typeof(DownloadProvider));
                        contract = typeof(RENLEREN.SetupUI.WS.DownloadProvider.IDownloadProviderSOAP);
                        break;
                    default:
                        continue;
                }

                Binding binding = endpoint.Binding == "netTcpBinding"
                    ? (Binding)new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromMinutes(30), ReceiveTimeout = TimeSpan.FromMinutes(30) }
                    : new BasicHttpBinding();

                host.AddServiceEndpoint(contract, binding, endpoint.Address);
                // Mono's dispatcher accepts no new session while its open sessions reach these
                // limits, and a session whose client went away stays open until it times out.
                host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 10000, MaxConcurrentCalls = 10000 });
                host.Open();
                Console.WriteLine("serving " + endpoint.Address);
            }

            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
