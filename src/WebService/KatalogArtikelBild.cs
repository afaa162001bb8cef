using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// Image attached to a catalogue article, sent as a name plus raw bytes.
    /// </summary>
    [DataContract(Name = "KatalogArtikelBild", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikelBild
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember(Order = 1)]
        public byte[] Bild { get; set; }

        /// <summary>
        /// Bild is compared with object.Equals, which compares array references and not contents.
        /// Two images with identical bytes are equal only if they share the same array.
        /// </summary>
        protected bool Equals(KatalogArtikelBild other)
        {
            return string.Equals(Name, other.Name) && Equals(Bild, other.Bild);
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

        public override int GetHashCode()
        {
            // The array's hash is its reference hash, in line with the reference comparison in
            // Equals.
            return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (Bild != null ? Bild.GetHashCode() : 0);
        }
    }
}
