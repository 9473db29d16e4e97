namespace RENLEREN.SetupUI.WS.WebServerManager {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class OperationResult {
        
        [DataMember()]
        public RENLEREN.SetupUI.WS.OperationStatus Status { get; set; }
        
        [DataMember()]
        public string Message { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="WebSiteInfo", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class WebSiteInfo {
        
        [DataMember()]
        public string Name { get; set; }
        
        [DataMember()]
        public string PhysicalPath { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebServerManagerClient : System.ServiceModel.ClientBase<IWebServerManager> {
        
        public WebServerManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public int GetNextAvailablePort() {
            return base.Channel.GetNextAvailablePort();
        }
        
        public OperationResult CreateWebSite(string webSiteName, int port, string physicalPath) {
            return base.Channel.CreateWebSite(webSiteName, port, physicalPath);
        }
        
        public System.Collections.Generic.List<WebSiteInfo> GetWebSites() {
            return base.Channel.GetWebSites();
        }
        
        public System.Version GerVersion() {
            return base.Channel.GerVersion();
        }
    }
}
