namespace RENLEREN.SetupUI.WS.InstallerCommons {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Apps", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal enum Apps : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenClient = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenWeb = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenDataBase = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WSApp = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenDotNetFramework = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenInstSVC = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RenlerenTools = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FolderMappingTypes", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal enum FolderMappingTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Framework24 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InstallationService = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Installers = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftwareDistribution = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tools = 4,
    }
}

namespace RENLEREN.SetupUI.WS.InstallerCommons {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.InstallerCommons.IInstallerCommons")]
    internal interface IInstallerCommons {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/GetAppName", ReplyAction="http://tempuri.org/IInstallerCommons/GetAppNameResponse")]
        string GetAppName(RENLEREN.SetupUI.WS.InstallerCommons.Apps app);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/GetAppName", ReplyAction="http://tempuri.org/IInstallerCommons/GetAppNameResponse")]
        System.Threading.Tasks.Task<string> GetAppNameAsync(RENLEREN.SetupUI.WS.InstallerCommons.Apps app);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/AppInstanceAlreadyInstalled", ReplyAction="http://tempuri.org/IInstallerCommons/AppInstanceAlreadyInstalledResponse")]
        bool AppInstanceAlreadyInstalled(RENLEREN.SetupUI.WS.InstallerCommons.InstallType installType, RENLEREN.SetupUI.WS.InstallerCommons.Apps app, string instanceVariationName, bool is64bits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/AppInstanceAlreadyInstalled", ReplyAction="http://tempuri.org/IInstallerCommons/AppInstanceAlreadyInstalledResponse")]
        System.Threading.Tasks.Task<bool> AppInstanceAlreadyInstalledAsync(RENLEREN.SetupUI.WS.InstallerCommons.InstallType installType, RENLEREN.SetupUI.WS.InstallerCommons.Apps app, string instanceVariationName, bool is64bits);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/GetMappedFolder", ReplyAction="http://tempuri.org/IInstallerCommons/GetMappedFolderResponse")]
        string GetMappedFolder(RENLEREN.SetupUI.WS.InstallerCommons.FolderMappingTypes specialFolder, bool createFolder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/GetMappedFolder", ReplyAction="http://tempuri.org/IInstallerCommons/GetMappedFolderResponse")]
        System.Threading.Tasks.Task<string> GetMappedFolderAsync(RENLEREN.SetupUI.WS.InstallerCommons.FolderMappingTypes specialFolder, bool createFolder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/RestartProgram", ReplyAction="http://tempuri.org/IInstallerCommons/RestartProgramResponse")]
        void RestartProgram(string processName, string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInstallerCommons/RestartProgram", ReplyAction="http://tempuri.org/IInstallerCommons/RestartProgramResponse")]
        System.Threading.Tasks.Task RestartProgramAsync(string processName, string fileName);
    }
}

namespace RENLEREN.SetupUI.WS.InstallerCommons {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The kind of installation: a server's (the wizard) or a desktop's (the quick install).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="InstallType", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public enum InstallType : int {
        
        [EnumMember()]
        Server = 0,
        
        [EnumMember()]
        Desktop = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class InstallerCommonsClient : System.ServiceModel.ClientBase<IInstallerCommons> {
        
        public InstallerCommonsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public string GetAppName(Apps app) {
            return base.Channel.GetAppName(app);
        }
        
        public bool AppInstanceAlreadyInstalled(InstallType installType, Apps app, string instanceVariationName, bool is64bits) {
            return base.Channel.AppInstanceAlreadyInstalled(installType, app, instanceVariationName, is64bits);
        }
    }
}
