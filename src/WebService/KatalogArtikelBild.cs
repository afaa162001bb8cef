/*
 * Holds a named article image as raw bytes, with value equality over the name and the byte
 * content, so articles carrying copies of the same image compare equal.
 */
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikelBild", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelBild
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember(Order = 1)]
        public byte[] Bild { get; set; }

        /// <summary>
        /// Bild is compared byte by byte, so two images with identical bytes are equal.
        /// </summary>
        protected bool Equals(KatalogArtikelBild other)
        {
            return string.Equals(Name, other.Name) && Bild.IstGleich(other.Bild);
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
            return Equals((KatalogArtikelBild)obj);
        }

        /// <summary>
        /// Name's hash times 397 is XORed with InhaltsHash of the bytes, so the hash follows the
        /// content rather than the array reference, in line with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ Bild.InhaltsHash();
        }
    }
}
