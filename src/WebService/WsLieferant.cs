/*
 * Carries one supplier's master data as plain strings with no behaviour of its own: GLN, number,
 * names, country, language, currency, address, VAT ID and contact fields.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// Only the contract name is fixed here: the namespace comes from the CLR namespace, and with
    /// no Order values the members go out alphabetically.
    /// </summary>
    [DataContract(Name = "WsLieferant")]
    public class WsLieferant
    {
        [DataMember]
        public string GLN { get; set; }
        [DataMember]
        public string LieferantenNr { get; set; }
        [DataMember]
        public string KurzBez { get; set; }
        [DataMember]
        public string Name1 { get; set; }
        [DataMember]
        public string Name2 { get; set; }
        [DataMember]
        public string Land { get; set; }
        [DataMember]
        public string Sprache { get; set; }
        [DataMember]
        public string Waehrung { get; set; }
        [DataMember]
        public string Strasse { get; set; }
        [DataMember]
        public string HausNr { get; set; }
        [DataMember]
        public string Plz { get; set; }
        [DataMember]
        public string Ort { get; set; }
        [DataMember]
        public string UstId { get; set; }
        [DataMember]
        public string Telefon { get; set; }
        [DataMember]
        public string Fax { get; set; }
        [DataMember]
        public string Web { get; set; }
    }
}
