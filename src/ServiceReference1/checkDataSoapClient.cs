namespace Calvoro.ServiceReference1 {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class checkDataSoapClient : System.ServiceModel.ClientBase<Calvoro.ServiceReference1.checkDataSoap>, Calvoro.ServiceReference1.checkDataSoap {
        
        public checkDataSoapClient() {
        }
        
        public checkDataSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public checkDataSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public checkDataSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public checkDataSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string NumberBased(long fullnationalnumber) {
            return base.Channel.NumberBased(fullnationalnumber);
        }
        
        public string AdddressBased(string Address) {
            return base.Channel.AdddressBased(Address);
        }
    }
}
