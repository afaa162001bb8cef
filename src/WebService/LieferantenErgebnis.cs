/*
 * Returns the outcome of a supplier request: a result code and text, full supplier records and a
 * slimmer list of search hits. These are exposed as public fields, which DataContractSerializer
 * serializes directly.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Backend;

namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// No Name or Namespace is given, so both come from the class name and its CLR namespace.
    /// </summary>
    [DataContract]
    public class LieferantenErgebnis
    {
        [DataMember]
        public ErgebnisCodes ErgebnisCode;
        [DataMember]
        public string ErgebnisText;
        [DataMember]
        public List<WsLieferant> Lieferanten;

        [DataMember]
        public List<LieferantenSuche> Suchergebnis;
    }

    [DataContract(Name = "LieferantenSuche")]
    public class LieferantenSuche
    {
        [DataMember]
        public string LieferantenNr { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Land { get; set; }
        [DataMember]
        public string GLN { get; set; }
        [DataMember]
        public int ws_key { get; set; }

    }
}
