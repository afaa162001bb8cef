/*
 * Holds a VAT type and a decimal rate and compares by both values.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelMwSt", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelMwSt
    {
        [DataMember]
        public string Typ { get; set; }
        [DataMember(Order = 1)]
        public decimal Wert { get; set; }

        /// <summary>
        /// Within this class it runs only after Equals(object) has ruled out null and other types.
        /// Decimals compare by value, so a rate of 19.0 equals 19.00, and decimal hashing gives
        /// both the same hash code.
        /// </summary>
        protected bool Equals(KatalogArtikelMwSt other)
        {
            return string.Equals(Typ, other.Typ) && Wert == other.Wert;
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
            return Equals((KatalogArtikelMwSt)obj);
        }

        public override int GetHashCode()
        {
            return ((Typ != null ? Typ.GetHashCode() : 0) * 397) ^ Wert.GetHashCode();
        }
    }
}
