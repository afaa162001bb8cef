/*
 * Describes the catalog an article belongs to by number, name, season year and
 * Jahreszeitenkennzeichen, with value equality over all four fields.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogDaten", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogDaten
    {
        [DataMember]
        public string Nummer { get; set; }
        [DataMember(Order = 1)]
        public string Bezeichnung { get; set; }
        /// <summary>
        /// A short keeps years within -32768 to 32767, and Jahreszeitenkennzeichen as a byte stays
        /// within 0 to 255; widening either changes the data contract's schema type.
        /// </summary>
        [DataMember(Order = 2)]
        public short SaisonJahr { get; set; }
        [DataMember(Order = 3)]
        public byte Jahreszeitenkennzeichen { get; set; }

        /// <summary>
        /// Reached from Equals(object) only after the null and type checks, so other is non-null
        /// here.
        /// </summary>
        protected bool Equals(KatalogDaten other)
        {
            return string.Equals(Nummer, other.Nummer) && string.Equals(Bezeichnung, other.Bezeichnung) && SaisonJahr == other.SaisonJahr && Jahreszeitenkennzeichen == other.Jahreszeitenkennzeichen;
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
            return Equals((KatalogDaten)obj);
        }

        public override int GetHashCode()
        {
            // Multiplies by 397 and XORs per field in the order Equals compares them, with null
            // strings contributing 0.
            var hashCode = (Nummer != null ? Nummer.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Bezeichnung != null ? Bezeichnung.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ SaisonJahr.GetHashCode();
            hashCode = (hashCode * 397) ^ Jahreszeitenkennzeichen.GetHashCode();
            return hashCode;
        }
    }
}
