namespace SyteMex.S1274 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class S1274Client : System.ServiceModel.ClientBase<SyteMex.S1274.IS1274>, SyteMex.S1274.IS1274 {
        
        public S1274Client() {
        }
        
        public S1274Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public S1274Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public S1274Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public S1274Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void CheckConnection() {
            base.Channel.CheckConnection();
        }
        
        public System.Collections.Generic.List<string> Execute(string Command, System.Collections.Generic.List<string> Arguments) {
            return base.Channel.Execute(Command, Arguments);
        }
    }
}
