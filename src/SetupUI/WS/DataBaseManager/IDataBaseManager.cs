namespace RENLEREN.SetupUI.WS.DataBaseManager {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS.DataBaseManager.IDataBaseManager")]
    public interface IDataBaseManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataBaseManager/CheckConnection", ReplyAction="http://tempuri.org/IDataBaseManager/CheckConnectionResponse")]
        RENLEREN.SetupUI.WS.DataBaseManager.OperationResult CheckConnection(string host, int port, string userName, string password, string databaseName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataBaseManager/CheckConnection", ReplyAction="http://tempuri.org/IDataBaseManager/CheckConnectionResponse")]
        System.Threading.Tasks.Task<RENLEREN.SetupUI.WS.DataBaseManager.OperationResult> CheckConnectionAsync(string host, int port, string userName, string password, string databaseName);
    }
}
