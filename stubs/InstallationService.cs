// Stand-in for the product's Installation Service, a Windows service that installs the apps,
// manages IIS and checks databases. Only the database check is real (PostgreSQL through
// Npgsql); IIS is a list of sites held in memory, and an installation only reports its steps,
// records the instance and creates a desktop app's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using RENLEREN.SetupUI.WS;
using RENLEREN.SetupUI.WS.AppInstaller;
using RENLEREN.SetupUI.WS.DataBaseManager;
using RENLEREN.SetupUI.WS.InstallerCommons;
using RENLEREN.SetupUI.WS.WebServerManager;
using Apps = RENLEREN.SetupUI.WS.AppInstaller.Apps;

namespace RENLEREN.Stubs
{
    internal static class Installed
    {
        /// <summary>
        /// The instances installed since the stand-in started: app and instance variation name.
        /// </summary>
        public static readonly List<Tuple<int, string>> Instances = new List<Tuple<int, string>>();

        public static readonly Dictionary<int, string> AppNames = new Dictionary<int, string>
        {
            { 1, "RENLEREN Client" },
            { 2, "RENLEREN Web" },
            { 3, "RENLEREN Banco de Dados" },
            { 4, "WSApp" },
            { 5, "RENLEREN .NET Framework" },
            { 6, "RENLEREN Installation Service" },
            { 7, "RENLEREN Tools" },
        };
    }

    internal class DataBaseManager : IDataBaseManager
    {
        /// <summary>
        /// Connects to the server's maintenance database, since the database named may not exist
        /// before the installation creates it.
        /// </summary>
        public RENLEREN.SetupUI.WS.DataBaseManager.OperationResult CheckConnection(string host, int port, string userName, string password, string databaseName)
        {
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = host,
                Port = port,
                Username = userName,
                Password = password,
                Database = "postgres",
                Timeout = 10,
                Pooling = false,
            };

            try
            {
                using (var connection = new NpgsqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                }

                return new RENLEREN.SetupUI.WS.DataBaseManager.OperationResult { Status = OperationStatus.Success, Message = "Conexão realizada com sucesso." };
            }
            catch (Exception ex)
            {
                return new RENLEREN.SetupUI.WS.DataBaseManager.OperationResult { Status = OperationStatus.Fail, Message = ex.Message };
            }
        }

        /// <summary>
        /// Every Task-returning operation in this file throws NotSupportedException, whereas a
        /// generated WCF client sends an asynchronous call to the service just like the synchronous
        /// one.
        /// </summary>
        public Task<RENLEREN.SetupUI.WS.DataBaseManager.OperationResult> CheckConnectionAsync(string host, int port, string userName, string password, string databaseName) => throw new NotSupportedException();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    internal class WebServerManager : IWebServerManager
    {
        private const int FirstPort = 8080;
        private readonly Version version;
        private readonly List<Tuple<WebSiteInfo, int>> sites = new List<Tuple<WebSiteInfo, int>>
        {
            Tuple.Create(new WebSiteInfo { Name = "Default Web Site", PhysicalPath = @"C:\inetpub\wwwroot" }, 80),
        };

        /// <param name="version">The IIS version; null stands for a machine without IIS.</param>
        public WebServerManager(Version version)
        {
            this.version = version;
        }

        public Version GerVersion() => version;

        public List<WebSiteInfo> GetWebSites()
        {
            lock (sites)
                return sites.Select(site => site.Item1).ToList();
        }

        /// <summary>
        /// The first port from 8080 up that no site uses and that nothing listens on.
        /// </summary>
        public int GetNextAvailablePort()
        {
            lock (sites)
            {
                for (int port = FirstPort; ; port++)
                {
                    if (sites.Any(site => site.Item2 == port))
                        continue;

                    var listener = new TcpListener(IPAddress.Loopback, port);
                    try
                    {
                        listener.Start();
                        return port;
                    }
                    catch (SocketException)
                    {
                    }
                    finally
                    {
                        listener.Stop();
                    }
                }
            }
        }

        public RENLEREN.SetupUI.WS.WebServerManager.OperationResult CreateWebSite(string webSiteName, int port, string physicalPath)
        {
            string error = null;

            lock (sites)
            {
                if (sites.Any(site => site.Item1.Name.Equals(webSiteName, StringComparison.OrdinalIgnoreCase)))
                    error = $"Já existe um Web Site com o nome '{webSiteName}'.";
                else if (sites.Any(site => site.Item2 == port))
                    error = $"A porta {port} já está em uso por outro Web Site.";
                else
                    sites.Add(Tuple.Create(new WebSiteInfo { Name = webSiteName, PhysicalPath = physicalPath }, port));
            }

            if (error != null)
                return new RENLEREN.SetupUI.WS.WebServerManager.OperationResult { Status = OperationStatus.Fail, Message = error };

            return new RENLEREN.SetupUI.WS.WebServerManager.OperationResult { Status = OperationStatus.Success, Message = $"Web Site '{webSiteName}' criado na porta {port}." };
        }

        public Task<int> GetNextAvailablePortAsync() => throw new NotSupportedException();
        public Task<RENLEREN.SetupUI.WS.WebServerManager.OperationResult> CreateWebSiteAsync(string webSiteName, int port, string physicalPath) => throw new NotSupportedException();
        public Task<List<WebSiteInfo>> GetWebSitesAsync() => throw new NotSupportedException();
        public Task<Version> GerVersionAsync() => throw new NotSupportedException();
    }

    internal class InstallerCommonsService : IInstallerCommons
    {
        public string GetAppName(RENLEREN.SetupUI.WS.InstallerCommons.Apps app) => Installed.AppNames[(int)app];

        public bool AppInstanceAlreadyInstalled(InstallType installType, RENLEREN.SetupUI.WS.InstallerCommons.Apps app, string instanceVariationName, bool is64bits)
        {
            lock (Installed.Instances)
            {
                return Installed.Instances.Any(instance => instance.Item1 == (int)app
                    && string.Equals(instance.Item2 ?? "", instanceVariationName ?? "", StringComparison.OrdinalIgnoreCase));
            }
        }

        public Task<string> GetAppNameAsync(RENLEREN.SetupUI.WS.InstallerCommons.Apps app) => throw new NotSupportedException();
        public Task<bool> AppInstanceAlreadyInstalledAsync(InstallType installType, RENLEREN.SetupUI.WS.InstallerCommons.Apps app, string instanceVariationName, bool is64bits) => throw new NotSupportedException();
        /// <summary>
        /// These synchronous operations also throw NotSupportedException here instead of being
        /// answered.
        /// </summary>
        public string GetMappedFolder(FolderMappingTypes specialFolder, bool createFolder) => throw new NotSupportedException();
        public Task<string> GetMappedFolderAsync(FolderMappingTypes specialFolder, bool createFolder) => throw new NotSupportedException();
        public void RestartProgram(string processName, string fileName) => throw new NotSupportedException();
        public Task RestartProgramAsync(string processName, string fileName) => throw new NotSupportedException();
    }

    [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant)]
    internal class AppInstaller : IAppInstaller
    {
        public AppInstallerResult InstallMulti(AppMultiInstallerSettings settings)
        {
            var wanted = settings.ProductVersion.Version;
            var build = Installable((int)settings.ProductVersion.Stage)
                .Where(v => v.Major == wanted.Major && v.Minor == wanted.Minor)
                .OrderByDescending(v => v)
                .FirstOrDefault();

            return Install(build, $"{wanted.Major}.{wanted.Minor}", settings.Apps, settings.InstanceVariationName, null);
        }

        public AppInstallerResult InstallDesktopApp(DesktopInstallSettings settings)
        {
            var build = Installable(0).FirstOrDefault(v => v == settings.InstallVersion);

            return Install(build, settings.InstallVersion?.ToString(), new List<Apps> { settings.App }, settings.InstanceVariationName, settings.InstallLocation);
        }

        /// <summary>
        /// The versions of the product's builds at or above the stage that this installer takes.
        /// </summary>
        private static IEnumerable<Version> Installable(int stage)
        {
            return Build.Load(stage)
                .Where(b => b.Info.ProductId == 1 && !b.Info.UseLegacyInstaller)
                .Select(b => Version.Parse(b.Info.Version));
        }

        /// <summary>
        /// Reports each app's download and installation through the callback, then records the
        /// instances and creates the install folder when one is given.
        /// </summary>
        private AppInstallerResult Install(Version build, string wanted, List<Apps> apps, string instanceVariationName, string installLocation)
        {
            if (build == null)
                return new AppInstallerResult { Status = AppInstallerStatus.Failed, Message = $"A versão {wanted} não está disponível para download." };

            var callback = OperationContext.Current.GetCallbackChannel<IAppInstallerCallback>();
            var names = apps.Select(app => Installed.AppNames[(int)app]).ToList();

            foreach (var name in names)
            {
                callback.OnDownloadStart($"Adquirindo {name} {build}");
                Report(callback.OnDownloadProgress, name);
                callback.OnDownloadComplete(OperationStatus.Success, $"{name} {build} adquirido.");

                callback.OnInstallStart($"Aplicando {name} {build}");
                Report(callback.OnInstallProgress, name);
                callback.OnInstallComplete(OperationStatus.Success, $"{name} {build} instalado.");
            }

            if (installLocation != null)
                Directory.CreateDirectory(installLocation);

            lock (Installed.Instances)
            {
                Installed.Instances.AddRange(apps.Select(app => Tuple.Create((int)app, instanceVariationName)));
            }

            return new AppInstallerResult
            {
                Status = AppInstallerStatus.Success,
                Message = $"Instalado: {string.Join(", ", names)} {build}" + (string.IsNullOrEmpty(instanceVariationName) ? "" : $" (instância {instanceVariationName})") + ".",
            };
        }

        private static void Report(Action<int, string> progress, string name)
        {
            for (int percent = 0; percent <= 100; percent += 25)
            {
                progress(percent, $"{name}: {percent}%");
                Thread.Sleep(100);
            }
        }

        public Task<AppInstallerResult> InstallMultiAsync(AppMultiInstallerSettings settings) => throw new NotSupportedException();
        public Task<AppInstallerResult> InstallDesktopAppAsync(DesktopInstallSettings settings) => throw new NotSupportedException();
    }
}
