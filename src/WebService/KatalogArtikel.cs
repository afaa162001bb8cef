/*
 * Defines the catalog article exchanged over the web service and gives it value equality. It holds
 * scalar strings, nested catalog, VAT and image objects, and lists of properties, sizes, prices
 * and fixed assortments. Equals(object) and both operators all end in the typed Equals, which
 * compares scalars with string.Equals, nested objects with their own Equals and lists with
 * EnthaeltGleiche. GetHashCode folds the same nineteen fields in the same order, using MengenHash
 * for the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "KatalogArtikel", Namespace = "http://www.web-ipos-data.de")]
    public class KatalogArtikel : IEquatable<KatalogArtikel>
    {
        /// <summary>
        /// Lacking an Order, this member is written first, because DataContractSerializer puts
        /// members without an explicit Order before ordered ones and then sorts by Order. The
        /// numbers fix the XML element sequence, so a new member should take the next free number
        /// instead of renumbering.
        /// </summary>
        [DataMember]
        public string LieferantenBestellNr { get; set; }
        [DataMember(Order = 1)]
        public string Ausfuehrung { get; set; }
        [DataMember(Order = 2)]
        public string HerstellerBestellNr { get; set; }
        [DataMember(Order = 3)]
        public string Model { get; set; }
        [DataMember(Order = 4)]
        public string Warengruppe { get; set; }
        [DataMember(Order = 5)]
        public string Fedas { get; set; }
        [DataMember(Order = 6)]
        public string FedasGg { get; set; }
        [DataMember(Order = 7)]
        public string LieferantenGln { get; set; }
        [DataMember(Order = 8)]
        public string HerstellerGln { get; set; }
        /// <summary>
        /// Compared through static object.Equals, so two null catalogs are equal and one null side
        /// is unequal before KatalogDaten's Equals is reached.
        /// </summary>
        [DataMember(Order = 9)]
        public KatalogDaten Katalog { get; set; }
        [DataMember(Order = 10)]
        public List<KatalogArtikelEigenschaft> Eigenschaften { get; set; }
        [DataMember(Order = 11)]
        public KatalogArtikelMwSt MwSt { get; set; }
        [DataMember(Order = 12)]
        public List<KatalogArtikelGroesse> Groessen { get; set; }
        [DataMember(Order = 13)]
        public List<KatalogArtikelPreis> Preise { get; set; }
        [DataMember(Order = 14)]
        public List<KatalogFestsortiment> Sortimente { get; set; }
        [DataMember(Order = 15)]
        public KatalogArtikelBild Bild { get; set; }
        [DataMember(Order = 16)]
        public string GroessenGang { get; set; }
        [DataMember(Order = 17)]
        public string Ean { get; set; }
        [DataMember(Order = 18)]
        public string ExakteEigenschaften { get; set; }

        /// <summary>
        /// Two articles are equal when all scalar fields match and each list holds the same
        /// elements in either direction, regardless of order. Duplicates are not counted, so [a, a,
        /// b] equals [a, b]. A null list counts as empty.
        /// </summary>
        public bool Equals(KatalogArtikel other)
        {
            // A null argument is never equal, and leaving here keeps the field reads below from
            // dereferencing it.
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // string.Equals is ordinal and case-sensitive and treats two nulls as equal; nested
            // objects go through static object.Equals for the same null rule. The && chain stops
            // at the first mismatch, so the scalar checks run before the list comparisons.
            return string.Equals(LieferantenBestellNr, other.LieferantenBestellNr) && string.Equals(Ausfuehrung, other.Ausfuehrung) && string.Equals(HerstellerBestellNr, other.HerstellerBestellNr) && string.Equals(Model, other.Model) && string.Equals(Warengruppe, other.Warengruppe) && string.Equals(Fedas, other.Fedas) && string.Equals(FedasGg, other.FedasGg) && string.Equals(LieferantenGln, other.LieferantenGln) && string.Equals(HerstellerGln, other.HerstellerGln) && Equals(Katalog, other.Katalog) && Eigenschaften.EnthaeltGleiche(other.Eigenschaften) && Equals(MwSt, other.MwSt) && Groessen.EnthaeltGleiche(other.Groessen) && Preise.EnthaeltGleiche(other.Preise) && Sortimente.EnthaeltGleiche(other.Sortimente) && Equals(Bild, other.Bild) && string.Equals(GroessenGang, other.GroessenGang) && string.Equals(Ean, other.Ean) && string.Equals(ExakteEigenschaften, other.ExakteEigenschaften);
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
            // Requires the exact same runtime type, so a derived-class instance never equals a
            // base instance even with matching fields, which keeps Equals symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((KatalogArtikel)obj);
        }

        /// <summary>
        /// List fields add the hash of their distinct elements, so articles that Equals reports as
        /// equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Each step multiplies the running value by 397 and XORs in the next field's hash,
            // with null giving 0. An article whose LieferantenBestellNr hashes to 1 and whose
            // Ausfuehrung is null stands at 1 * 397 ^ 0 = 397 after two steps. A field added to
            // Equals belongs here too.
            var hashCode = (LieferantenBestellNr != null ? LieferantenBestellNr.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Ausfuehrung != null ? Ausfuehrung.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (HerstellerBestellNr != null ? HerstellerBestellNr.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Model != null ? Model.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Warengruppe != null ? Warengruppe.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Fedas != null ? Fedas.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (FedasGg != null ? FedasGg.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (LieferantenGln != null ? LieferantenGln.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (HerstellerGln != null ? HerstellerGln.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Katalog != null ? Katalog.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ Eigenschaften.MengenHash();
            hashCode = (hashCode * 397) ^ (MwSt != null ? MwSt.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ Groessen.MengenHash();
            hashCode = (hashCode * 397) ^ Preise.MengenHash();
            hashCode = (hashCode * 397) ^ Sortimente.MengenHash();
            hashCode = (hashCode * 397) ^ (Bild != null ? Bild.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (GroessenGang != null ? GroessenGang.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (Ean != null ? Ean.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (ExakteEigenschaften != null ? ExakteEigenschaften.GetHashCode() : 0);
            return hashCode;
        }

        /// <summary>
        /// Static object.Equals returns true for two nulls and false for one, so comparing an
        /// article with null here does not throw.
        /// </summary>
        public static bool operator ==(KatalogArtikel left, KatalogArtikel right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(KatalogArtikel left, KatalogArtikel right)
        {
            return !Equals(left, right);
        }
    }
}
