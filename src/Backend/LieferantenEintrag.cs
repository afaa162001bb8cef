using System.Runtime.Serialization;
using GlobaleDefinitionen.WebService;

namespace GlobaleDefinitionen.Backend
{
    /// <summary>
    /// A supplier in the data store, with its key.
    /// </summary>
    [DataContract(Name = "LieferantenEintrag", Namespace = "http://www.katalog.example")]
    public class LieferantenEintrag
    {
        [DataMember]
        public int Key { get; set; }

        [DataMember]
        public WsLieferant Lieferant { get; set; }
    }
}
