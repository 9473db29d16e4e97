// Stand-in for the product's download provider, a remote SOAP service: it answers the builds
// of builds.csv and nothing more.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENLEREN.SetupUI.WS.DownloadProvider;

namespace RENLEREN.Stubs
{
    internal class DownloadProvider : IDownloadProviderSOAP
    {
        public List<ProductVersionInfo> GetLastAppBuilds(int initialStage)
        {
            return Build.Load(initialStage).Select(build => build.Info).ToList();
        }

        /// <summary>
        /// Every operation except GetLastAppBuilds throws NotSupportedException here, whereas the
        /// generated SOAP client sends these calls to the service.
        /// </summary>
        public Task<List<ProductVersionInfo>> GetLastAppBuildsAsync(int initialStage) => throw new NotSupportedException();
        public DownloadProviderResult CheckPatches(int appId, string currentVersion, int initialStage) => throw new NotSupportedException();
        public Task<DownloadProviderResult> CheckPatchesAsync(int appId, string currentVersion, int initialStage) => throw new NotSupportedException();
        public DownloadProviderResult CheckUpdates(int appId, string currentVersion, int majorVersionLimit, int minorVersionLimit, int initialStage) => throw new NotSupportedException();
        public Task<DownloadProviderResult> CheckUpdatesAsync(int appId, string currentVersion, int majorVersionLimit, int minorVersionLimit, int initialStage) => throw new NotSupportedException();
        public DownloadProviderResult GetLatestVersion(int appId) => throw new NotSupportedException();
        public Task<DownloadProviderResult> GetLatestVersionAsync(int appId) => throw new NotSupportedException();
        public DownloadProviderResult GetLatestVersion2(int appId, int majorVerion, int minorVersion, int initialStage) => throw new NotSupportedException();
        public Task<DownloadProviderResult> GetLatestVersion2Async(int appId, int majorVerion, int minorVersion, int initialStage) => throw new NotSupportedException();
        public string GetAppName(int appId) => throw new NotSupportedException();
        public Task<string> GetAppNameAsync(int appId) => throw new NotSupportedException();
    }
}
