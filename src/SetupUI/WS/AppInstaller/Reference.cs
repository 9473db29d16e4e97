namespace RENLEREN.SetupUI.WS.AppInstaller {
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Apps", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public enum Apps : int {
        
        [EnumMember()]
        RenlerenClient = 1,
        
        [EnumMember()]
        RenlerenWeb = 2,
        
        [EnumMember()]
        RenlerenDataBase = 3,
        
        [EnumMember()]
        WSApp = 4,
        
        [EnumMember()]
        RenlerenDotNetFramework = 5,
        
        [EnumMember()]
        RenlerenInstSVC = 6,
        
        [EnumMember()]
        RenlerenTools = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ProductStages", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public enum ProductStages : int {
        
        [EnumMember()]
        PreAlpha = 0,
        
        [EnumMember()]
        Alpha = 1,
        
        [EnumMember()]
        Beta = 2,
        
        [EnumMember()]
        RC = 3,
        
        [EnumMember()]
        Final = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ProductVersion", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class ProductVersion {
        
        [DataMember()]
        public int Major { get; set; }
        
        [DataMember()]
        public int Minor { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ProductVersionFilter", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class ProductVersionFilter {
        
        [DataMember()]
        public ProductStages Stage { get; set; }
        
        [DataMember()]
        public ProductVersion Version { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="WebServerInfo", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class WebServerInfo {
        
        [DataMember()]
        public string WebSiteName { get; set; }
        
        [DataMember()]
        public string AppBaseFolder { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DataBaseInfo", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class DataBaseInfo {
        
        [DataMember()]
        public string Host { get; set; }
        
        [DataMember()]
        public int Port { get; set; }
        
        [DataMember()]
        public string UserName { get; set; }
        
        [DataMember()]
        public string Password { get; set; }
        
        [DataMember()]
        public string Name { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="AppMultiInstallerSettings", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class AppMultiInstallerSettings {
        
        [DataMember()]
        public string InstanceVariationName { get; set; }
        
        [DataMember()]
        public ProductVersionFilter ProductVersion { get; set; }
        
        [DataMember()]
        public WebServerInfo WebServer { get; set; }
        
        [DataMember()]
        public DataBaseInfo DataBase { get; set; }
        
        [DataMember()]
        public List<Apps> Apps { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DesktopInstallSettings", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class DesktopInstallSettings {
        
        [DataMember()]
        public Apps App { get; set; }
        
        [DataMember()]
        public string InstanceVariationName { get; set; }
        
        [DataMember()]
        public string InstallLocation { get; set; }
        
        [DataMember()]
        public bool Prefer32BitsExe { get; set; }
        
        [DataMember()]
        public System.Version InstallVersion { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="AppInstallerStatus", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public enum AppInstallerStatus : int {
        
        [EnumMember()]
        Success = 0,
        
        [EnumMember()]
        Failed = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="AppInstallerResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class AppInstallerResult {
        
        [DataMember()]
        public AppInstallerStatus Status { get; set; }
        
        [DataMember()]
        public string Message { get; set; }
    }
}

namespace RENLEREN.SetupUI.WS.AppInstaller {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.AppInstaller.IAppInstaller", CallbackContract=typeof(RENLEREN.SetupUI.WS.AppInstaller.IAppInstallerCallback))]
    public interface IAppInstaller {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/InstallMulti", ReplyAction="http://tempuri.org/IAppInstaller/InstallMultiResponse")]
        RENLEREN.SetupUI.WS.AppInstaller.AppInstallerResult InstallMulti(RENLEREN.SetupUI.WS.AppInstaller.AppMultiInstallerSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/InstallMulti", ReplyAction="http://tempuri.org/IAppInstaller/InstallMultiResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppInstaller.AppInstallerResult> InstallMultiAsync(RENLEREN.SetupUI.WS.AppInstaller.AppMultiInstallerSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/InstallDesktopApp", ReplyAction="http://tempuri.org/IAppInstaller/InstallDesktopAppResponse")]
        RENLEREN.SetupUI.WS.AppInstaller.AppInstallerResult InstallDesktopApp(RENLEREN.SetupUI.WS.AppInstaller.DesktopInstallSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/InstallDesktopApp", ReplyAction="http://tempuri.org/IAppInstaller/InstallDesktopAppResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppInstaller.AppInstallerResult> InstallDesktopAppAsync(RENLEREN.SetupUI.WS.AppInstaller.DesktopInstallSettings settings);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAppInstallerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnDownloadStart", ReplyAction="http://tempuri.org/IAppInstaller/OnDownloadStartResponse")]
        void OnDownloadStart(string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnDownloadProgress", ReplyAction="http://tempuri.org/IAppInstaller/OnDownloadProgressResponse")]
        void OnDownloadProgress(int percentage, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnDownloadComplete", ReplyAction="http://tempuri.org/IAppInstaller/OnDownloadCompleteResponse")]
        void OnDownloadComplete(RENLEREN.SetupUI.WS.OperationStatus status, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnInstallStart", ReplyAction="http://tempuri.org/IAppInstaller/OnInstallStartResponse")]
        void OnInstallStart(string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnInstallProgress", ReplyAction="http://tempuri.org/IAppInstaller/OnInstallProgressResponse")]
        void OnInstallProgress(int percentage, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppInstaller/OnInstallComplete", ReplyAction="http://tempuri.org/IAppInstaller/OnInstallCompleteResponse")]
        void OnInstallComplete(RENLEREN.SetupUI.WS.OperationStatus status, string message);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AppInstallerClient : System.ServiceModel.DuplexClientBase<IAppInstaller> {
        
        public AppInstallerClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public System.Threading.Tasks.Task<AppInstallerResult> InstallMultiAsync(AppMultiInstallerSettings settings) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InstallMulti(settings));
        }
        
        public System.Threading.Tasks.Task<AppInstallerResult> InstallDesktopAppAsync(DesktopInstallSettings settings) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InstallDesktopApp(settings));
        }
        
        /// <summary>
        /// Ends the session once the call has returned. Mono's duplex channel never completes a
        /// graceful close (it waits for a signal its receive loop never gives, then throws a
        /// TimeoutException), so the channel is aborted.
        /// </summary>
        public new void Close() {
            base.Abort();
        }
    }
}
