using System;
using System.Runtime.Serialization;
using GlobaleDefinitionen.WebService;

namespace GlobaleDefinitionen.Backend
{
    /// <summary>
    /// A catalogue article in the data store, with its key and the time of its last change.
    /// </summary>
    [DataContract(Name = "KatalogEintrag", Namespace = "http://www.katalog.example")]
    public class KatalogEintrag
    {
        [DataMember]
        public KatalogArtikelSchluessel Schluessel { get; set; }

        [DataMember]
        public DateTime Geaendert { get; set; }

        [DataMember]
        public KatalogArtikel Artikel { get; set; }
    }
}
