/*
 * Describes a fixed assortment with its own EAN, quantity, purchase price and ID, and lists its
 * positions as KatalogFestsortimentPosition entries; no equality members are overridden.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogFestsortiment", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogFestsortiment
    {
        [DataMember]
        public string Bezeichnung { get; set; }
        [DataMember(Order = 1)]
        public string Ean { get; set; }
        [DataMember(Order = 2)]
        public int Menge { get; set; }
        [DataMember(Order = 3)]
        public List<KatalogFestsortimentPosition> Positionen { get; set; }
        [DataMember(Order = 4)]
        public decimal SortimentsEk { get; set; }
        [DataMember(Order = 5)]
        public string SortimentsID { get; set; }
    }
}
