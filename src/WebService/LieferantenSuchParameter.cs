/*
 * Bundles search criteria for suppliers: customer GLN and number, supplier name and GLN, and a
 * list of integer keys. Equality goes through Equals(object) over all five members, with a hash
 * built from the same members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "LieferantenSuchParameter", Namespace = "http://www.web-ipos-data.de")]
    public class LieferantenSuchParameter : ISuchParameter, IWebServiceParameter
    {
        /// <summary>
        /// Without Order values the serializer writes these alphabetically, so LieferantenGln
        /// precedes LieferantenName on the wire despite the declaration order.
        /// </summary>
        [DataMember]
        public string KundenGln { get; set; }
        [DataMember]
        public string KundenNr { get; set; }
        [DataMember]
        public string LieferantenName { get; set; }
        [DataMember]
        public string LieferantenGln { get; set; }
        [DataMember]
        public IList<int> WlieKeys { get; set; }

        protected bool Equals(LieferantenSuchParameter other)
        {
            // Reached from Equals(object) only after the null and type checks; the strings compare
            // ordinally and treat two nulls as equal.
            return string.Equals(KundenGln, other.KundenGln) && string.Equals(KundenNr, other.KundenNr) && string.Equals(LieferantenName, other.LieferantenName) && string.Equals(LieferantenGln, other.LieferantenGln) && Equals(WlieKeys, other.WlieKeys);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((LieferantenSuchParameter)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply-by-397-and-XOR chain wrap on overflow; each null
                // member contributes 0.
                var hashCode = (KundenGln != null ? KundenGln.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (KundenNr != null ? KundenNr.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (LieferantenName != null ? LieferantenName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (LieferantenGln != null ? LieferantenGln.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (WlieKeys != null ? WlieKeys.GetHashCode() : 0);
                return hashCode;
            }
        }
    }

}
