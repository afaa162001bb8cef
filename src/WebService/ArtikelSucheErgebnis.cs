/*
 * Describes the answer to an article search as a data contract: either a catalog article with its
 * list of selection articles, or flags saying that no data was found or that the customer is not
 * allowed. Two results are equal when all four members match, and the hash is built from the same
 * members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen.WebService
{
  [DataContract(Name = "ArtikelSucheErgebnis", Namespace = "http://www.katalog.example")]
  public class ArtikelSucheErgebnis : IEquatable<ArtikelSucheErgebnis>
  {
    [DataMember]
    public KatalogArtikel KatalogArtikel { get; set; }

    [DataMember]
    public IList<AuswahlArtikel> AuswahlArtikelListe { get; set; }

    [DataMember]
    public bool KeinDatenGefunden { get; set; }

    [DataMember]
    public bool KundeNichtErlaubt { get; set; }


    public bool Equals(ArtikelSucheErgebnis other)
    {
      if (ReferenceEquals(null, other)) return false;
      if (ReferenceEquals(this, other)) return true;

      // The list is compared through the IstGleich extension rather than by reference.
      // KatalogArtikel goes through static object.Equals, which treats two nulls as equal and
      // otherwise calls KatalogArtikel's own Equals.
      return this.AuswahlArtikelListe.IstGleich(other.AuswahlArtikelListe) && Equals(KatalogArtikel, other.KatalogArtikel) && KeinDatenGefunden.Equals(other.KeinDatenGefunden) && KundeNichtErlaubt.Equals(other.KundeNichtErlaubt);
    }
    

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != this.GetType()) return false;
      return Equals((ArtikelSucheErgebnis)obj);
    }


    public override int GetHashCode()
    {
      unchecked
      {
        // InhaltsHash must stay consistent with IstGleich, or equal results could land in
        // different hash buckets.
        int hashCode = this.AuswahlArtikelListe.InhaltsHash();
        hashCode = (hashCode * 397) ^ (KatalogArtikel != null ? KatalogArtikel.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ KeinDatenGefunden.GetHashCode();
        hashCode = (hashCode * 397) ^ KundeNichtErlaubt.GetHashCode();
        return hashCode;
      }
    }

    public static bool operator ==(ArtikelSucheErgebnis left, ArtikelSucheErgebnis right)
    {
      return Equals(left, right);
    }


    public static bool operator !=(ArtikelSucheErgebnis left, ArtikelSucheErgebnis right)
    {
      return !Equals(left, right);
    }
  }
}
