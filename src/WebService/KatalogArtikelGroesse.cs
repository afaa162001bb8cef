/*
 * Describes one size of an article with its FedasGroesse, its own EAN and an integer position
 * reference, exposed through IArtikelGroesse.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelGroesse", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelGroesse : IArtikelGroesse
    {
        [DataMember]
        public string Groesse { get; set; }
        [DataMember(Order = 1)]
        public string FedasGroesse { get; set; }
        [DataMember(Order = 2)]
        public string Ean { get; set; }
        [DataMember(Order = 3)]
        public int PosRef { get; set; }
    }
}
