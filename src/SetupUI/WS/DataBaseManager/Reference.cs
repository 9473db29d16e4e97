namespace RENLEREN.SetupUI.WS.DataBaseManager {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationResult", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public partial class OperationResult {
        
        [DataMember()]
        public RENLEREN.SetupUI.WS.OperationStatus Status { get; set; }
        
        [DataMember()]
        public string Message { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DataBaseManagerClient : System.ServiceModel.ClientBase<IDataBaseManager> {
        
        public DataBaseManagerClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OperationResult CheckConnection(string host, int port, string userName, string password, string databaseName) {
            return base.Channel.CheckConnection(host, port, userName, password, databaseName);
        }
    }
}
