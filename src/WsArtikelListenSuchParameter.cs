using System;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.WebService;

namespace GlobaleDefinitionen
{
  /// <summary>
  /// Parameter um eine Suche nach Katalogartikeln durchzuführen.
  /// </summary>
  [DataContract(Name = "WsArtikelListenSuchParameter", Namespace = "http://www.katalog.example")]
  public class WsArtikelListenSuchParameter : ISuchParameter, IWebServiceParameter, IEquatable<WsArtikelListenSuchParameter>
  {
    /// <summary>
    /// Antwortet mit <see cref="KundenIln"/>.
    /// Setzt <see cref="KundenIln"/>.
    /// </summary>
    [IgnoreDataMember]
    public string KundenGln
    {
      // This is an alias only and is ignored during serialization, so on the wire the value is
      // carried solely by KundenIln.
      get { return KundenIln; }
      set { KundenIln = value; }
    }

    /// <summary>
    /// Die beim Lieferanten verwendete Bestellnummer
    /// </summary>
    [DataMember]
    public string BestNr { get; set; }

    /// <summary>
    /// Die Global Location Number (ILN) des Lieferanten, nenne "Hersteller" in der Suche
    /// </summary>
    [DataMember]
    public string LiefHerstGln { get; set; }

    [DataMember]
    public string CountryId { get; set; }

    [DataMember]
    public string Warengruppe { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.FEDASSCHLUESSEL
    /// </summary>
    [DataMember]
    public string Fedas { get; set; }

    [DataMember]
    public int SaisonJahr { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.SAISONKENNZEICHEN kleiner 0 entspricht alles
    /// </summary>
    [DataMember]
    public int JzKz { get; set; }

    [DataMember]
    public string Katalog { get; set; }

    [DataMember]
    public string KatalogExact { get; set; }

    [DataMember]
    public string KundenIln { get; set; }

    [DataMember]
    public string KundenNr { get; set; }

    /// <summary>
    /// Flag, ob der Kunde einen ECC-Vertrag hat. Nur wenn das Häkchen gesetzt ist, wird HAT_ECC auf 1 gesetzt und die Artikelverfügbarkeiten des Kunden anhand der Liefergruppen des Einkaufskonzerns ermittelt. 
    /// </summary>
    [DataMember]
    public bool KundeHatEccVertrag { get; set; }

    /// <summary>
    /// Der verlangte Liefertermin. Die Verfügbarkeit wird dann anhand des Liefertermins ermitteln.
    /// </summary>
    [DataMember]
    public DateTime? Liefertermin { get; set; }

    /// <summary>
    /// Flag, ob der Kunde NOS Ware spielen darf. Nur relevant im Verbund mit einem ECC-Vertrag.
    /// </summary>
    [DataMember]
    public bool? NosFaehig { get; set; }

    /// <summary>
    /// Die Artikelnummern zu Suche.
    /// </summary>
    [DataMember]
    public string[] Eanliste { get; set; }

    /// <summary>
    /// Enthält die GlobaleDefinitionen.WebService.Felder.MODELL , wenn angegeben
    /// </summary>
    [DataMember]
    public string Modell { get; set; }


    /// <summary>
    /// Für NOCH NICHT VORHANDEN
    /// </summary>
    [DataMember]
    public bool KundeIstSabu { get; set; }

    /// <summary>
    /// Für NOCH NICHT VORHANDEN
    /// </summary>
    [DataMember]
    public bool KundeNutztBte { get; set; }


    /// <summary>
    /// Die GlobaleDefinitionen.DIPOSWebServiceFelder.HANDELSMARKENBEZ ist die Suche nach einem BRANDNAME, normaler String
    /// Suche ist ein porentiell teurer Prozess auf eine sowieso teure Abfrage.
    /// </summary>
    [DataMember]
    public string HandelsmarkenBez { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.BSP_SAISONEINHEIT ist die Suche nach einer SEASON, normaler String
    /// </summary>
    [DataMember]
    public string Saisonbezeichnung { get; set; }

    /// <summary>
    /// Im katalog werden artikeländerungen seit x geliefert. <c>null</c> schaltet die Abfrage aus.
    /// </summary>
    [DataMember]
    public DateTime? LetzteArtikelAenderung { get; set; }


    /// <summary>
    /// z.B. 3D.
    /// </summary>
    [DataMember]
    public string Ausfuehrung { get; set; }


    /// <summary>
    /// Customer identity and country are mandatory. On top of those, at least one narrowing
    /// criterion must be set. CountryId alone does not count.
    /// </summary>
    public bool IstGueltig()
    {
      if (string.IsNullOrEmpty(KundenGln))
      {
        return false;
      }

      if (string.IsNullOrEmpty(KundenNr))
      {
        return false;
      }

      if (string.IsNullOrEmpty(CountryId))
      {
        return false;
      }

      // Wenn eins der folgenden Parameter gesetzt wurde, dann suchen wir mehr als
      // alle Artikel eines Kunden heraus. Da die Artikelmenge des Kunden aber sehr gross 
      // sein kann und deswegen unsere Datenbank schnell verdoppelt wäre, 
      // sollten wir nach irgendwas anderem suchen.

      // Unser Milchmädchenvergleich schätzlt, dass irgendeiner der folgenden Parameter,
      // ausser CountryId, eine ausreichende Selektion liefert.
      // Früher dachte man um so mehr Parameter man nimmt, desto ausreichender ist die Selektion.
      // Heute weiss man: Das Gegentiel ist der Fall.

      if (!string.IsNullOrEmpty(Warengruppe))
      {
        return true;
      }

      if (!string.IsNullOrEmpty(Fedas))
      {
        return true;
      }

      // The season counts only together with a year. A negative JzKz means all seasons and is not
      // selective enough on its own.
      if (SaisonJahr != 0 && JzKz >= 0)
      {
        return true;
      }

      if (!string.IsNullOrEmpty(Katalog))
      {
        return true;
      }

      // Together with the next check, any set LiefHerstGln passes regardless of BestNr. A BestNr
      // without a supplier does not count as selective.
      if (_BestellNummerUndLieferantVorhanden())
      {
        return true;
      }

      if (_KeineBestellNummerAberLieferant())
      {
        return true;
      }

      if (!string.IsNullOrEmpty(Modell))
      {
        return true;
      }

      // KatalogExact, Eanliste, HandelsmarkenBez, Saisonbezeichnung, LetzteArtikelAenderung and
      // Ausfuehrung alone never make the request valid.
      return false;
    }


    private bool _BestellNummerUndLieferantVorhanden()
    {
      return !string.IsNullOrEmpty(BestNr) && !string.IsNullOrEmpty(LiefHerstGln);
    }


    private bool _KeineBestellNummerAberLieferant()
    {
      return string.IsNullOrEmpty(BestNr) && !string.IsNullOrEmpty(LiefHerstGln);
    }

    public bool Equals(WsArtikelListenSuchParameter other)
    {
      if (ReferenceEquals(null, other)) return false;
      if (ReferenceEquals(this, other)) return true;

      // Eanliste is compared element by element and in order, so the same EANs in a different
      // order count as different.
      if (string.Equals(BestNr, other.BestNr) && string.Equals(LiefHerstGln, other.LiefHerstGln) && string.Equals(CountryId, other.CountryId) && string.Equals(Warengruppe, other.Warengruppe) && string.Equals(Fedas, other.Fedas) && SaisonJahr == other.SaisonJahr && JzKz == other.JzKz && string.Equals(Katalog, other.Katalog) && string.Equals(KatalogExact, other.KatalogExact) && string.Equals(KundenIln, other.KundenIln) && string.Equals(KundenNr, other.KundenNr) && KundeHatEccVertrag.Equals(other.KundeHatEccVertrag) && Liefertermin.Equals(other.Liefertermin) && NosFaehig.Equals(other.NosFaehig) && _EanListeGleich(Eanliste, other.Eanliste) && string.Equals(Modell, other.Modell) && KundeIstSabu.Equals(other.KundeIstSabu) && KundeNutztBte.Equals(other.KundeNutztBte) && string.Equals(HandelsmarkenBez, other.HandelsmarkenBez) && string.Equals(Saisonbezeichnung, other.Saisonbezeichnung) && LetzteArtikelAenderung.Equals(other.LetzteArtikelAenderung))
      {
        return string.Equals(Ausfuehrung, other.Ausfuehrung);
      }
      return false;
    }


    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != GetType()) return false;
      return Equals((WsArtikelListenSuchParameter)obj);
    }


    public override int GetHashCode()
    {
      unchecked
      {
        int hashCode = (BestNr != null ? BestNr.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (LiefHerstGln != null ? LiefHerstGln.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (CountryId != null ? CountryId.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Warengruppe != null ? Warengruppe.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Fedas != null ? Fedas.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ SaisonJahr;
        hashCode = (hashCode * 397) ^ JzKz;
        hashCode = (hashCode * 397) ^ (Katalog != null ? Katalog.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (KatalogExact != null ? KatalogExact.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (KundenIln != null ? KundenIln.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (KundenNr != null ? KundenNr.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ KundeHatEccVertrag.GetHashCode();
        hashCode = (hashCode * 397) ^ Liefertermin.GetHashCode();
        hashCode = (hashCode * 397) ^ NosFaehig.GetHashCode();
        hashCode = (hashCode * 397) ^ Eanliste.InhaltsHash();
        hashCode = (hashCode * 397) ^ (Modell != null ? Modell.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ KundeIstSabu.GetHashCode();
        hashCode = (hashCode * 397) ^ KundeNutztBte.GetHashCode();
        hashCode = (hashCode * 397) ^ (HandelsmarkenBez != null ? HandelsmarkenBez.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Saisonbezeichnung != null ? Saisonbezeichnung.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ LetzteArtikelAenderung.GetHashCode();
        hashCode = (hashCode * 397) ^ (Ausfuehrung != null ? Ausfuehrung.GetHashCode() : 0);
        return hashCode;
      }
    }

    public static bool operator ==(WsArtikelListenSuchParameter left, WsArtikelListenSuchParameter right)
    {
      return Equals(left, right);
    }


    public static bool operator !=(WsArtikelListenSuchParameter left, WsArtikelListenSuchParameter right)
    {
      return !Equals(left, right);
    }


    private bool _EanListeGleich(string[] listeorg, string[] listekopie)
    {
      if (listekopie == null && listeorg == null)
      {
        return true;
      }

      if (listekopie == null || listeorg == null)
      {
        return false;
      }

      if (listekopie.Length != listeorg.Length)
      {
        return false;
      }

      // Compares the lists position by position with ordinal string comparison. The lengths were
      // already checked to match, so the index always stays in range.
      return !listeorg.Where((t, i) => !string.Equals(t, listekopie[i])).Any();
    }
  }
}
