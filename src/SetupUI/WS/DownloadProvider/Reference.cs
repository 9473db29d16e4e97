namespace RENLEREN.SetupUI.WS.DownloadProvider {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://renleren.services.soap", ConfigurationName="WS.DownloadProvider.IDownloadProviderSOAP")]
    public interface IDownloadProviderSOAP {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/CheckPatches", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/CheckPatchesResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult CheckPatches(int appId, string currentVersion, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/CheckPatches", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/CheckPatchesResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> CheckPatchesAsync(int appId, string currentVersion, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/CheckUpdates", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/CheckUpdatesResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult CheckUpdates(int appId, string currentVersion, int majorVersionLimit, int minorVersionLimit, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/CheckUpdates", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/CheckUpdatesResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> CheckUpdatesAsync(int appId, string currentVersion, int majorVersionLimit, int minorVersionLimit, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersionResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult GetLatestVersion(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersionResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> GetLatestVersionAsync(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion2", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion2Response")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult GetLatestVersion2(int appId, int majorVerion, int minorVersion, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion2", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLatestVersion2Response")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> GetLatestVersion2Async(int appId, int majorVerion, int minorVersion, int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLastAppBuilds", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLastAppBuildsResponse")]
        System.Collections.Generic.List<RENLEREN.SetupUI.WS.DownloadProvider.ProductVersionInfo> GetLastAppBuilds(int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetLastAppBuilds", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetLastAppBuildsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RENLEREN.SetupUI.WS.DownloadProvider.ProductVersionInfo>> GetLastAppBuildsAsync(int initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetAppName", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetAppNameResponse")]
        string GetAppName(int appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.services.soap/IDownloadProviderSOAP/GetAppName", ReplyAction="http://renleren.services.soap/IDownloadProviderSOAP/GetAppNameResponse")]
        System.Threading.Tasks.Task<string> GetAppNameAsync(int appId);
    }
}

namespace RENLEREN.SetupUI.WS.DownloadProvider {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://renleren.com.br/svc/rest", ConfigurationName="WS.DownloadProvider.IDownloadProviderREST")]
    public interface IDownloadProviderREST {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/CheckPatches", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/CheckPatchesResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult CheckPatches(string appId, string currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/CheckPatches", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/CheckPatchesResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> CheckPatchesAsync(string appId, string currentVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetLatestVersion", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetLatestVersionResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult GetLatestVersion(string appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetLatestVersion", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetLatestVersionResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> GetLatestVersionAsync(string appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAllResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderCollectionResult GetAll(string appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAllResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderCollectionResult> GetAllAsync(string appId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll2", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll2Response")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderCollectionResult GetAll2(string product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll2", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetAll2Response")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderCollectionResult> GetAll2Async(string product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetVersion", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetVersionResponse")]
        RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult GetVersion(string product, string version);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetVersion", ReplyAction="http://renleren.com.br/svc/rest/IDownloadProviderREST/GetVersionResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DownloadProvider.DownloadProviderResult> GetVersionAsync(string product, string version);
    }
}

namespace RENLEREN.SetupUI.WS.DownloadProvider {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DownloadProviderResult", Namespace="http://renleren.services.soap")]
    public partial class DownloadProviderResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DownloadProviderCollectionResult", Namespace="http://renleren.com.br/svc/rest")]
    public partial class DownloadProviderCollectionResult {
    }
    
    /// <summary>
    /// A build of a product that the download provider offers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ProductVersionInfo", Namespace="http://renleren.services.soap")]
    public partial class ProductVersionInfo {
        
        [DataMember()]
        public int ProductId { get; set; }
        
        [DataMember()]
        public string Version { get; set; }
        
        [DataMember()]
        public int VersionId { get; set; }
        
        [DataMember()]
        public bool UseLegacyInstaller { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DownloadProviderSOAPClient : System.ServiceModel.ClientBase<IDownloadProviderSOAP> {
        
        public DownloadProviderSOAPClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public System.Collections.Generic.List<ProductVersionInfo> GetLastAppBuilds(int initialStage) {
            return base.Channel.GetLastAppBuilds(initialStage);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<ProductVersionInfo>> GetLastAppBuildsAsync(int initialStage) {
            return System.Threading.Tasks.Task.Run(() => this.GetLastAppBuilds(initialStage));
        }
    }
}
