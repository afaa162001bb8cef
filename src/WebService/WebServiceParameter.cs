/*
 * Carries the customer identifier pair into service calls. It has value equality over both strings
 * but no == operator overloads, so == still compares references.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "WebServiceParameter", Namespace = "http://www.haendlerdienst.example")]
    public class WebServiceParameter : IWebServiceParameter
    {
        [DataMember] public string KundenGln { get; set; }
        [DataMember] public string KundenNr { get; set; }

        protected bool Equals(WebServiceParameter other)
        {
            // Called only after Equals(object) has ruled out null and type mismatch, so other is
            // never null here.
            return string.Equals(KundenGln, other.KundenGln) && string.Equals(KundenNr, other.KundenNr);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((WebServiceParameter) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines both hashes so that swapping the two values usually changes the result,
                // and a null counts as 0.
                return ((KundenGln != null ? KundenGln.GetHashCode() : 0)*397) ^
                       (KundenNr != null ? KundenNr.GetHashCode() : 0);
            }
        }
    }
}
