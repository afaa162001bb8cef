/*
 * Describes one size of a manual article: EAN, size label, gross purchase price, target sale price
 * and currency. Equality and hashing cover all five members, but the class defines no == operator,
 * so == still compares references.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
	[DataContract(Name = "ManuellerArtikelGroesse", Namespace = "http://www.katalog.example")]
	public class ManuellerArtikelGroesse
	{
		[DataMember]
		public string Ean { get; set; }

		[DataMember]
		public string Groesse { get; set; }

		[DataMember]
		public decimal EkBrutto { get; set; }

		[DataMember]
		public decimal VkSoll { get; set; }

		[DataMember]
		public string Waehrung { get; set; }

		/// <summary>
		/// Does no null check; it is reached only through Equals(object), which has already ruled
		/// out null and other runtime types.
		/// </summary>
		protected bool Equals(ManuellerArtikelGroesse other)
		{
			// Decimal comparison ignores scale, so 10.0 and 10.00 count as the same price.
			return String.Equals(Ean, other.Ean) && String.Equals(Groesse, other.Groesse) && EkBrutto == other.EkBrutto && VkSoll == other.VkSoll && String.Equals(Waehrung, other.Waehrung);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ManuellerArtikelGroesse)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = (Ean != null ? Ean.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Groesse != null ? Groesse.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ EkBrutto.GetHashCode();
				hashCode = (hashCode * 397) ^ VkSoll.GetHashCode();
				hashCode = (hashCode * 397) ^ (Waehrung != null ? Waehrung.GetHashCode() : 0);
				return hashCode;
			}
		}
	}
}
