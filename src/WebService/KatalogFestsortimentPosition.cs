/*
 * One entry of a fixed assortment, holding a quantity, an EAN, an integer position reference and a
 * reduced purchase price, serialized in that order.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogFestsortimentPosition", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogFestsortimentPosition
    {
        [DataMember]
        public int Menge { get; set; }
        [DataMember(Order = 1)]
        public string Ean { get; set; }
        [DataMember(Order = 2)]
        public int PosRef { get; set; }
        [DataMember(Order = 3)]
        public decimal ReduzierterEk { get; set; }
    }
}
