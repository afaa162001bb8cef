using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// The shop-window import: changed catalogue articles and the customer's manual articles.
    /// </summary>
    [DataContract(Name = "SchaufensterArtikelImport", Namespace = "http://www.katalog.example")]
    public class SchaufensterArtikelImport
    {
        [DataMember]
        public List<KatalogArtikel> KatalogArtikel { get; set; }

        [DataMember]
        public List<ManuellerArtikel> ManuelleArtikel { get; set; }
    }
}
