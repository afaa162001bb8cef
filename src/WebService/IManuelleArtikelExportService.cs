/*
 * Declares a WCF contract that saves a list of ManuellerArtikel for the customer given in
 * WebServiceParameter.
 */
using System.Collections.Generic;
using System.ServiceModel;


namespace GlobaleDefinitionen.WebService
{
    [ServiceContract(Namespace = "http://www.haendlerdienst.example")]
    public interface IManuelleArtikelExportService
    {
        [OperationContract(Action = "http://www.haendlerdienst.example/Speichere")]
        void Speichere(WebServiceParameter webServiceParameter, IList<ManuellerArtikel> artikel);
    }
}
