/*
 * A client contract for a SOAP service with two check operations: one takes a full national number
 * and the other an address.
 */
namespace Calvoro.ServiceReference1 {
    
    [System.ServiceModel.ServiceContractAttribute()]
    public interface checkDataSoap {
        
        [System.ServiceModel.OperationContractAttribute()]
        string NumberBased(long fullnationalnumber);
        
        [System.ServiceModel.OperationContractAttribute()]
        string AdddressBased(string Address);
    }
}
