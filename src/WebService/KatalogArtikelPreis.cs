/*
 * Holds an article's purchase and sales price with their currencies, plus home-currency amounts
 * and a rate that are kept out of serialization. It gives the price value equality over all eight
 * properties. The typed Equals and GetHashCode visit the fields in the same alphabetical order.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelPreis", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelPreis : IEquatable<KatalogArtikelPreis>
    {
        [DataMember]
        public string Ean { get; set; }
        [DataMember(Order = 1)]
        public decimal Ek { get; set; }
        [DataMember(Order = 2)]
        public decimal Vk { get; set; }
        [DataMember(Order = 3)]
        public string EkWaehrung { get; set; }
        [DataMember(Order = 4)]
        public string VkWaehrung { get; set; }

        /// <summary>
        /// These three are neither written to nor read from the wire, so a freshly deserialized
        /// price holds 0 in each. They still count in Equals and GetHashCode, so two prices that
        /// match in the sent fields differ once one of them has these set.
        /// </summary>
        [IgnoreDataMember]
        public decimal EkInHauswaehrung { get; set; }
        [IgnoreDataMember]
        public decimal VkInHauswaehrung { get; set; }
        [IgnoreDataMember]
        public decimal Kurs { get; set; }

        public bool Equals(KatalogArtikelPreis other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Decimal amounts compare by value, so 10.5 and 10.50 match; currency strings compare
            // ordinally, with two nulls equal.
            return string.Equals(Ean, other.Ean) && Ek == other.Ek && EkInHauswaehrung == other.EkInHauswaehrung && string.Equals(EkWaehrung, other.EkWaehrung) && Kurs == other.Kurs && Vk == other.Vk && VkInHauswaehrung == other.VkInHauswaehrung && string.Equals(VkWaehrung, other.VkWaehrung);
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
            return Equals((KatalogArtikelPreis)obj);
        }

        public override int GetHashCode()
        {
            // Multiplies by 397 and XORs per field, with null strings contributing 0; equal
            // decimals hash alike, which keeps the hash in line with Equals.
            var hashCode = (Ean != null ? Ean.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ Ek.GetHashCode();
            hashCode = (hashCode * 397) ^ EkInHauswaehrung.GetHashCode();
            hashCode = (hashCode * 397) ^ (EkWaehrung != null ? EkWaehrung.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ Kurs.GetHashCode();
            hashCode = (hashCode * 397) ^ Vk.GetHashCode();
            hashCode = (hashCode * 397) ^ VkInHauswaehrung.GetHashCode();
            hashCode = (hashCode * 397) ^ (VkWaehrung != null ? VkWaehrung.GetHashCode() : 0);
            return hashCode;
        }
    }
}
