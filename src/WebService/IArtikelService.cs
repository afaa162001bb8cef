/*
 * Declares a WCF service contract in which every operation fixes its SOAP Action explicitly, so
 * clients are matched on the Action string and not on the method name. Several operations come in
 * pairs that differ only in how the customer is identified: as loose strings or as one
 * WebServiceParameter.
 */
using System;
using System.ServiceModel;


namespace GlobaleDefinitionen.WebService
{
    [ServiceContract(Namespace = "http://www.haendlerdienst.example")]
    public interface IArtikelService
    {
        /// <summary>
        /// Only this operation and HoleKatalogArtikelFuer take a separate sortierung string next to
        /// the search parameters.
        /// </summary>
        [OperationContract(Action = "http://www.haendlerdienst.example/GetArtikelAuswahlNachFilterUndSortierung")]
        AuswahlArtikel[] GetArtikelAuswahlNachFilterUndSortierung(WsArtikelListenSuchParameter suchparameter,
            string sortierung);

        [OperationContract(Action = "http://www.haendlerdienst.example/GetArtikelAuswahlNachFilterUndSortierungFuerKatalog")]
        AuswahlArtikel[] GetArtikelAuswahlNachFilterUndSortierungFuerKatalog(
            WsArtikelListenSuchParameter suchparameter);

        /// <summary>
        /// Takes the customer as the strings iln and kunde, where HoleKatalogArtikel takes a
        /// WebServiceParameter in their place and keeps the other arguments.
        /// </summary>
        [OperationContract(Action = "http://www.haendlerdienst.example/GetKatalogArtikel")]
        KatalogArtikel[] GetKatalogArtikel(string iln, string kunde, string liefGln, string countryId,
            KatalogArtikelSchluessel[] schluesselliste);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleKatalogArtikel")]
        KatalogArtikel[] HoleKatalogArtikel(WebServiceParameter webServiceParameter, string liefGln,
            string countryId, KatalogArtikelSchluessel[] schluesselliste);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleSchaufensterArtikelImport")]
        SchaufensterArtikelImport HoleSchaufensterArtikelImport(string iln, string kunde, DateTime datum);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleSchaufensterArtikel")]
        SchaufensterArtikelImport HoleSchaufensterArtikel(WebServiceParameter webServiceParameter, DateTime datum);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleKatalogArtikelFuer")]
        KatalogArtikel HoleKatalogArtikelFuer(WsArtikelListenSuchParameter suchparameter, string sortierung);

        /// <summary>
        /// The Action ends in HoleKatalogArtikelFuerKatalog while the method is named
        /// GetKatalogArtikelNachFilterFuerKatalog, so renaming either one alone breaks calls from
        /// existing clients.
        /// </summary>
        [OperationContract(Action = "http://www.haendlerdienst.example/HoleKatalogArtikelFuerKatalog")]
        KatalogArtikel GetKatalogArtikelNachFilterFuerKatalog(WsArtikelListenSuchParameter suchparameter);

        /// <summary>
        /// The cutoff abdatum is passed as a string, unlike the DateTime used by the other date
        /// parameters in this contract.
        /// </summary>
        [OperationContract(Action = "http://www.haendlerdienst.example/HoleGeaenderteKatalogArtikel")]
        KatalogArtikelSchluessel[] HoleGeaenderteKatalogArtikel(string kundenGln, string kundenNr, string abdatum);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleArtikelSucheErgebnisFuer")]
        ArtikelSucheErgebnis HoleArtikelSucheErgebnisFuer(WsArtikelListenSuchParameter suchparameter);

        [OperationContract(Action = "http://www.haendlerdienst.example/HoleNeueSortimentskennzeichenFuer")]
        StkzEan[] HoleNeueSortimentskennzeichenFuer(DateTime datum);

    }
}
