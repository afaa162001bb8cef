using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// One hit of an article selection: the article's key and the fields shown in the list.
    /// </summary>
    [DataContract(Name = "AuswahlArtikel", Namespace = "http://www.katalog.example")]
    public class AuswahlArtikel
    {
        [DataMember]
        public KatalogArtikelSchluessel Schluessel { get; set; }

        [DataMember]
        public string LieferantenBestellNr { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string Ausfuehrung { get; set; }

        [DataMember]
        public string Warengruppe { get; set; }
    }
}
