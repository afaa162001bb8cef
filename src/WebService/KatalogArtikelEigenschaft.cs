/*
 * Carries one article property as type, ID and value strings; ToString shows all three on one
 * line, and Equals and GetHashCode are not overridden.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelEigenschaft", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelEigenschaft
    {
        [DataMember]
        public string Typ { get; set; }
        [DataMember(Order = 1)]
        public string Id { get; set; }
        [DataMember(Order = 2)]
        public string Wert { get; set; }

        public override string ToString()
        {
            return string.Format("Typ: {0} ID: {1}, Wert:{2}", Typ, Id, Wert);
        }
    }
}
