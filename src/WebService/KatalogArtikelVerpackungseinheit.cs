/*
 * Carries a packaging unit as a type string and a decimal amount, with no equality or other
 * behaviour of its own.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelVerpackungseinheit", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelVerpackungseinheit
    {
        [DataMember]
        public string Typ { get; set; }
        [DataMember(Order = 1)]
        public decimal Wert { get; set; }
    }
}
