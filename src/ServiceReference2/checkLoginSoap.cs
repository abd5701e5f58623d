/*
 * A client contract for one SOAP operation that takes a user name and password and returns a
 * string.
 */
namespace Calvoro.ServiceReference2 {
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface checkLoginSoap {
        
        [System.ServiceModel.OperationContractAttribute()]
        string NumberBased(string username, string password);
    }
}
