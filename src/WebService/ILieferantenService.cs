/*
 * Declares a WCF contract with two operations that share the same parameter and result types and
 * differ only in their Action.
 */
using System.ServiceModel;


namespace GlobaleDefinitionen.WebService
{
    [ServiceContract(Namespace = "http://www.haendlerdienst.example")]
    public interface ILieferantenService
    {
        [OperationContract(Action = "http://www.haendlerdienst.example/SucheLieferanten")]
        LieferantenErgebnis SucheLieferanten(LieferantenSuchParameter suchparameter);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleLieferanten")]
        LieferantenErgebnis HoleLieferanten(LieferantenSuchParameter suchparameter);
    }
}
