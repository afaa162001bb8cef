/*
 * Pairs a Stkz string with an EAN as a serializable value whose equality, hash and operators
 * compare both strings ordinally, with null matching only null.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
	/// <summary>
	/// Stkz has no Order and Ean has Order 1, so the serializer writes Stkz before Ean.
	/// </summary>
	[DataContract(Name = "StkzEan", Namespace = "http://www.katalog.example")]
	public class StkzEan : IEquatable<StkzEan>
	{
		/// <summary>
		/// Die Stkz zu <see cref="Ean"/>.
		/// </summary>
		[DataMember]
		public string Stkz { get; set; }

		/// <summary>
		/// Die EAN zu <see cref="Stkz"/>.
		/// </summary>
		[DataMember(Order = 1)]
		public string Ean { get; set; }

		public bool Equals(StkzEan other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			return String.Equals(Stkz, other.Stkz) && String.Equals(Ean, other.Ean);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((StkzEan)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((Stkz != null ? Stkz.GetHashCode() : 0) * 397) ^ (Ean != null ? Ean.GetHashCode() : 0);
			}
		}

		public static bool operator ==(StkzEan left, StkzEan right)
		{
			// The two-argument Equals resolves to object.Equals, which handles null operands
			// before calling the overridden Equals, so == never recurses into itself.
			return Equals(left, right);
		}

		public static bool operator !=(StkzEan left, StkzEan right)
		{
			return !Equals(left, right);
		}
	}
}
