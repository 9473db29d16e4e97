namespace RENLEREN.SetupUI.WS.AppUninstaller {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.AppUninstaller.IAppUninstaller", CallbackContract=typeof(RENLEREN.SetupUI.WS.AppUninstaller.IAppUninstallerCallback))]
    internal interface IAppUninstaller {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/Uninstall", ReplyAction="http://tempuri.org/IAppUninstaller/UninstallResponse")]
        RENLEREN.SetupUI.WS.AppUninstaller.UninstallResult Uninstall(RENLEREN.SetupUI.WS.AppUninstaller.Apps app, string instanceVariationName, bool keepSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/Uninstall", ReplyAction="http://tempuri.org/IAppUninstaller/UninstallResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUninstaller.UninstallResult> UninstallAsync(RENLEREN.SetupUI.WS.AppUninstaller.Apps app, string instanceVariationName, bool keepSettings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/UninstallParsingCommandLineArguments", ReplyAction="http://tempuri.org/IAppUninstaller/UninstallParsingCommandLineArgumentsResponse")]
        RENLEREN.SetupUI.WS.AppUninstaller.UninstallResult UninstallParsingCommandLineArguments(string commandLineArguments);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/UninstallParsingCommandLineArguments", ReplyAction="http://tempuri.org/IAppUninstaller/UninstallParsingCommandLineArgumentsResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUninstaller.UninstallResult> UninstallParsingCommandLineArgumentsAsync(string commandLineArguments);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IAppUninstallerCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/OnStart", ReplyAction="http://tempuri.org/IAppUninstaller/OnStartResponse")]
        void OnStart(string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/OnProgress", ReplyAction="http://tempuri.org/IAppUninstaller/OnProgressResponse")]
        void OnProgress(int percentage, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUninstaller/OnComplete", ReplyAction="http://tempuri.org/IAppUninstaller/OnCompleteResponse")]
        void OnComplete(RENLEREN.SetupUI.WS.AppUninstaller.OperationStatus status, string message);
    }
}

namespace RENLEREN.SetupUI.WS.AppUninstaller {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Apps", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal enum Apps : int {
        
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
    [DataContract(Name="OperationStatus", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal enum OperationStatus : int {
        
        [EnumMember()]
        Success = 0,
        
        [EnumMember()]
        Fail = 1,
        
        [EnumMember()]
        Cancelled = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UninstallResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal partial class UninstallResult {
    }
}
