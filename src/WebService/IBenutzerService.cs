/*
 * Declares a WCF contract with one operation that takes a batch of users and returns one status
 * object per user.
 */
using System.Collections.Generic;
using System.ServiceModel;


namespace GlobaleDefinitionen.WebService
{
    [ServiceContract(Namespace = "http://www.haendlerdienst.example")]
    public interface IBenutzerService
    {
        [OperationContract(Action = "http://www.haendlerdienst.example/LegeBenutzerFuerLanvoroAn")]
        List<LanvoroBenutzerStatus> LegeBenutzerFuerLanvoroAn(LanvoroBenutzerAnlageParameter benutzerParameter);
    }
}
