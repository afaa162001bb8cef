/*
 * Declares a WCF contract for storing one image and for fetching images by search parameters. The
 * Action of Speichere is the same string used by IManuelleArtikelExportService.Speichere.
 */
using System.Collections.Generic;
using System.ServiceModel;

using Implementationen.WebService;


namespace GlobaleDefinitionen.WebService
{
    [ServiceContract(Namespace = "http://www.haendlerdienst.example")]
    public interface IBildService
    {
        [OperationContract(Action = "http://www.haendlerdienst.example/Speichere")]
        void Speichere(WebServiceParameter parameter, ManuellerArtikelBild bild);
		
		/// <summary>
		/// The Action name begins with Hole while the method name begins with Get.
		/// </summary>
		[OperationContract(Action = "http://www.haendlerdienst.example/HoleWebServiceBilder")]
        IList<WebServiceBild> GetWebServiceBilder(	WsArtikelListenSuchParameter suchparameter);
    }
}
