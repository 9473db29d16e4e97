namespace RENLEREN.SetupUI.WS.AppUpdater {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductStages", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal enum ProductStages : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreAlpha = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alpha = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Beta = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RC = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Final = 4,
    }
}

namespace RENLEREN.SetupUI.WS.AppUpdater {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.AppUpdater.IAppUpdater", CallbackContract=typeof(RENLEREN.SetupUI.WS.AppUpdater.IAppUpdaterCallback))]
    internal interface IAppUpdater {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/Update", ReplyAction="http://tempuri.org/IAppUpdater/UpdateResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.UpdateResult Update(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/Update", ReplyAction="http://tempuri.org/IAppUpdater/UpdateResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.UpdateResult> UpdateAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/UpdateNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/UpdateNonInstalledResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.UpdateResult UpdateNonInstalled(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/UpdateNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/UpdateNonInstalledResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.UpdateResult> UpdateNonInstalledAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/Patch", ReplyAction="http://tempuri.org/IAppUpdater/PatchResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.UpdateResult Patch(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/Patch", ReplyAction="http://tempuri.org/IAppUpdater/PatchResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.UpdateResult> PatchAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/PatchNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/PatchNonInstalledResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.UpdateResult PatchNonInstalled(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/PatchNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/PatchNonInstalledResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.UpdateResult> PatchNonInstalledAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckUpdates", ReplyAction="http://tempuri.org/IAppUpdater/CheckUpdatesResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult CheckUpdates(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckUpdates", ReplyAction="http://tempuri.org/IAppUpdater/CheckUpdatesResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult> CheckUpdatesAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckUpdatesNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/CheckUpdatesNonInstalledResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult CheckUpdatesNonInstalled(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckUpdatesNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/CheckUpdatesNonInstalledResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult> CheckUpdatesNonInstalledAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckPatches", ReplyAction="http://tempuri.org/IAppUpdater/CheckPatchesResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult CheckPatches(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckPatches", ReplyAction="http://tempuri.org/IAppUpdater/CheckPatchesResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult> CheckPatchesAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string instanceVariationName, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckPatchesNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/CheckPatchesNonInstalledResponse")]
        RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult CheckPatchesNonInstalled(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/CheckPatchesNonInstalled", ReplyAction="http://tempuri.org/IAppUpdater/CheckPatchesNonInstalledResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.AppUpdater.CheckUpdatesResult> CheckPatchesNonInstalledAsync(RENLEREN.SetupUI.WS.AppUpdater.Apps app, string installFolder, RENLEREN.SetupUI.WS.AppUpdater.ProductStages initialStage);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal interface IAppUpdaterCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnDownloadStart", ReplyAction="http://tempuri.org/IAppUpdater/OnDownloadStartResponse")]
        void OnDownloadStart(string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnDownloadProgress", ReplyAction="http://tempuri.org/IAppUpdater/OnDownloadProgressResponse")]
        void OnDownloadProgress(int percentage, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnDownloadComplete", ReplyAction="http://tempuri.org/IAppUpdater/OnDownloadCompleteResponse")]
        void OnDownloadComplete(RENLEREN.SetupUI.WS.AppUpdater.OperationStatus status, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnInstallStart", ReplyAction="http://tempuri.org/IAppUpdater/OnInstallStartResponse")]
        void OnInstallStart(string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnInstallProgress", ReplyAction="http://tempuri.org/IAppUpdater/OnInstallProgressResponse")]
        void OnInstallProgress(int percentage, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAppUpdater/OnInstallComplete", ReplyAction="http://tempuri.org/IAppUpdater/OnInstallCompleteResponse")]
        void OnInstallComplete(RENLEREN.SetupUI.WS.AppUpdater.OperationStatus status, string message);
    }
}

namespace RENLEREN.SetupUI.WS.AppUpdater {
    using System.Runtime.Serialization;
    
    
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
    [DataContract(Name="UpdateResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal partial class UpdateResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="CheckUpdatesResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    internal partial class CheckUpdatesResult {
    }
}
