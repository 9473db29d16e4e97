// Stand-ins for the Installation Service and the download provider, one console program.
// Usage: RENLEREN.Stubs.exe [--iis-version VERSION]
// Without --iis-version the web server manager answers that IIS is not installed.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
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

                if (endpoint.Binding == "netTcpBinding")
                {
                    var binding = new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromMinutes(30), ReceiveTimeout = TimeSpan.FromMinutes(30) };
                    // Served on a port of its own, behind a relay on the installer's port.
                    var service = new UriBuilder(endpoint.Address) { Port = endpoint.Address.Port + 10000 }.Uri;
                    host.AddServiceEndpoint(contract, binding, endpoint.Address, service);
                    Relay(endpoint.Address.Port, service.Port);
                }
                else
                    host.AddServiceEndpoint(contract, new BasicHttpBinding(), endpoint.Address);
                // Mono's dispatcher accepts no new session while its open sessions reach these
                // limits, and a session whose client went away stays open until it times out.
                host.Description.Behaviors.Add(new ServiceThrottlingBehavior { MaxConcurrentSessions = 10000, MaxConcurrentCalls = 10000 });
                host.Open();
                Console.WriteLine("serving " + endpoint.Address);
            }

            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Mono's net.tcp listener can miss a connection that comes while it re-arms its accept,
        /// about 100 ms after the one before, and the client then waits for ever. The relay hands
        /// the connections of the installer's port on to the service's port at least 300 ms apart.
        /// </summary>
        private static void Relay(int port, int servicePort)
        {
            var address = Dns.GetHostEntry("localhost").AddressList[0];
            var listener = new TcpListener(address, port);
            listener.Start();

            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    var service = new TcpClient(address.AddressFamily);
                    service.Connect(address, servicePort);
                    var open = new[] { 2 };
                    Pipe(client, service, open);
                    Pipe(service, client, open);
                    Thread.Sleep(300);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Copies one direction until it ends; the second direction to end closes both sockets.
        /// </summary>
        private static void Pipe(TcpClient from, TcpClient to, int[] open)
        {
            new Thread(() =>
            {
                var buffer = new byte[8192];
                try
                {
                    int read;
                    while ((read = from.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        to.GetStream().Write(buffer, 0, read);
                    to.Client.Shutdown(SocketShutdown.Send);
                }
                catch (Exception)
                {
                    // A reset on either side ends both.
                    from.Close();
                    to.Close();
                    return;
                }

                if (Interlocked.Decrement(ref open[0]) == 0)
                {
                    from.Close();
                    to.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
