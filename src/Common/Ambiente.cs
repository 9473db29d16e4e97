using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace RENLEREN.Common
{
    /// <summary>
    /// Folders and hosting facts of the running program.
    /// </summary>
    public static class Ambiente
    {
        public static string CommonTempDirectory => Path.Combine(Path.GetTempPath(), "RENLEREN");

        public static bool IsAspNetApp => HostingEnvironment.IsHosted;

        public static string IISAppName => HostingEnvironment.SiteName;

        public static string AppDirectory => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The site's bin folder under ASP.NET, else the program's folder.
        /// </summary>
        public static DirectoryInfo BinDirectory => new DirectoryInfo(IsAspNetApp ? HttpRuntime.BinDirectory : AppDirectory);
    }
}
