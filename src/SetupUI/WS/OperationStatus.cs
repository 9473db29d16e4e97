namespace RENLEREN.SetupUI.WS {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Status shared by the Installation Service's results and callbacks (database manager, web
    /// server manager and installer).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationStatus", Namespace="http://schemas.datacontract.org/2004/07/RENLEREN.Install")]
    public enum OperationStatus : int {
        
        [EnumMember()]
        Success = 0,
        
        [EnumMember()]
        Fail = 1,
        
        [EnumMember()]
        Cancelled = 2,
    }
    
    /// <summary>
    /// Closes a client, and aborts it where closing fails, as on a faulted channel.
    /// </summary>
    public static class CommunicationObjectExtensions {
        
        public static void SafeClose(this System.ServiceModel.ICommunicationObject client) {
            try {
                client.Close();
            }
            catch (System.Exception) {
                client.Abort();
            }
        }
    }
}
