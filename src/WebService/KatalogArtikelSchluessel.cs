/*
 * Identifies a catalog article by a pair of integer keys with value equality, so equal pairs held
 * in different instances match as dictionary or set keys.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelSchluessel", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelSchluessel : IEquatable<KatalogArtikelSchluessel>
    {
        [DataMember]
        public int KatalogKey { get; set; }
        [DataMember(Order = 1)]
        public int ArtikelKey { get; set; }

        public bool Equals(KatalogArtikelSchluessel other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return KatalogKey == other.KatalogKey && ArtikelKey == other.ArtikelKey;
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
            return Equals((KatalogArtikelSchluessel)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets KatalogKey * 397 wrap instead of throwing, even in a build that
                // checks overflow. KatalogKey 2 and ArtikelKey 5 give 794 ^ 5 = 799, while
                // swapping them gives 1985 ^ 2 = 1987.
                return (KatalogKey * 397) ^ ArtikelKey;
            }
        }

        /// <summary>
        /// Static object.Equals treats two nulls as equal and one null as unequal before the typed
        /// Equals runs.
        /// </summary>
        public static bool operator ==(KatalogArtikelSchluessel left, KatalogArtikelSchluessel right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(KatalogArtikelSchluessel left, KatalogArtikelSchluessel right)
        {
            return !Equals(left, right);
        }
    }
}
