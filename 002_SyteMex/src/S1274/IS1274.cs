namespace SyteMex.S1274 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://S1274", ConfigurationName="S1274.IS1274")]
    public interface IS1274 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://S1274/IS1274/CheckConnection", ReplyAction="http://S1274/IS1274/CheckConnectionResponse")]
        void CheckConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://S1274/IS1274/Execute", ReplyAction="http://S1274/IS1274/ExecuteResponse")]
        System.Collections.Generic.List<string> Execute(string Command, System.Collections.Generic.List<string> Arguments);
    }
}
