namespace RENLEREN.SetupUI.WS.WebServerManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.WebServerManager.IWebServerManager")]
    public interface IWebServerManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GetNextAvailablePort", ReplyAction="http://tempuri.org/IWebServerManager/GetNextAvailablePortResponse")]
        int GetNextAvailablePort();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GetNextAvailablePort", ReplyAction="http://tempuri.org/IWebServerManager/GetNextAvailablePortResponse")]
        System.Threading.Tasks.Task<int> GetNextAvailablePortAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/CreateWebSite", ReplyAction="http://tempuri.org/IWebServerManager/CreateWebSiteResponse")]
        RENLEREN.SetupUI.WS.WebServerManager.OperationResult CreateWebSite(string webSiteName, int port, string physicalPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/CreateWebSite", ReplyAction="http://tempuri.org/IWebServerManager/CreateWebSiteResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.WebServerManager.OperationResult> CreateWebSiteAsync(string webSiteName, int port, string physicalPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GetWebSites", ReplyAction="http://tempuri.org/IWebServerManager/GetWebSitesResponse")]
        System.Collections.Generic.List<RENLEREN.SetupUI.WS.WebServerManager.WebSiteInfo> GetWebSites();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GetWebSites", ReplyAction="http://tempuri.org/IWebServerManager/GetWebSitesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<RENLEREN.SetupUI.WS.WebServerManager.WebSiteInfo>> GetWebSitesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GerVersion", ReplyAction="http://tempuri.org/IWebServerManager/GerVersionResponse")]
        System.Version GerVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebServerManager/GerVersion", ReplyAction="http://tempuri.org/IWebServerManager/GerVersionResponse")]
        System.Threading.Tasks.Task<System.Version> GerVersionAsync();
    }
}
