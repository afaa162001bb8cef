using System;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.WebService;

namespace GlobaleDefinitionen
{
  public class KatalogArtikelListenSuchParameter : ISuchParameter, IWebServiceParameter, IEquatable<KatalogArtikelListenSuchParameter>
  {
    /// <summary>
    /// Antwortet mit <see cref="KundenIln"/>.
    /// Setzt <see cref="KundenIln"/>.
    /// </summary>
    public string KundenGln
    {
      get { return KundenIln; }
      set { KundenIln = value; }
    }

    /// <summary>
    /// Die Kundenglobal location number (Die fest vergebene ILN des Einkäufers), muss gesetzt sein und einen gültigen Wert aufweisen
    /// </summary>
    public string KundenIln { get; set; }

    /// <summary>
    /// Die Kundennummer, muss gesetzt sein, DIPOS-ID beim Lieferanten
    /// </summary>
    public string KundenNr { get; set; }

    /// <summary>
    /// Die beim Lieferanten verwendete Bestellnummer
    /// </summary>
    public string BestNr { get; set; }

    /// <summary>
    /// Die Global Location Number (ILN) des Lieferanten, nenne "Hersteller" in der Suche
    /// </summary>
    public string LiefHerstGln { get; set; }

    public string CountryId { get; set; }

    public string Warengruppe { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.FEDASSCHLUESSEL
    /// </summary>
    public string Fedas { get; set; }

    public int SaisonJahr { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.SAISONKENNZEICHEN kleiner 0 entspricht alles
    /// </summary>
    public int JzKz { get; set; }

    public string Katalog { get; set; }

    public string KatalogExact { get; set; }

    /// <summary>
    /// Flag, ob der Kunde einen ECC-Vertrag hat. Nur wenn das Häkchen gesetzt ist, wird HAT_ECC auf 1 gesetzt und die Artikelverfügbarkeiten des Kunden anhand der Liefergruppen des Einkaufskonzerns ermittelt. 
    /// </summary>
    public bool KundeHatEccVertrag { get; set; }

    /// <summary>
    /// Der verlangte Liefertermin. Die Verfügbarkeit wird dann anhand des Liefertermins ermitteln.
    /// </summary>
    public DateTime? Liefertermin { get; set; }

    /// <summary>
    /// Flag, ob der Kunde NOS Ware spielen darf. Nur relevant im Verbund mit einem ECC-Vertrag.
    /// </summary>
    public bool? NosFaehig { get; set; }

    /// <summary>
    /// Die Artikelnummern zu Suche.
    /// </summary>
    public string[] Eanliste { get; set; }

    /// <summary>
    /// Enthält die GlobaleDefinitionen.WebService.Felder.MODELL , wenn angegeben
    /// </summary>
    public string Modell { get; set; }

    /// <summary>
    /// Flag, ob die Kundenartikel/Lieferantennummern ergänzt werden sollen. Mit <c>true</c> erweitern wir die Suche auf "SELECT * from WWS.ARTKUN_DIPOS where ARTKUN_HAENDLERFREMDNUMMER={value} or ARTKUN_HAENDLERBESTNR={value}".
    /// </summary>
    public bool KundenLieferantenErgaenzungNutzen { get; set; }

    public bool NurHerstellerSuche { get; set; }

    public bool KeineDoppletenArtikel { get; set; }

    /// <summary>
    /// Für NOCH NICHT VORHANDEN
    /// </summary>
    public bool KundeIstSabu { get; set; }

    /// <summary>
    /// Für NOCH NICHT VORHANDEN
    /// </summary>
    public bool KundeNutztBte { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.DIPOSWebServiceFelder.HANDELSMARKENBEZ ist die Suche nach einem BRANDNAME, normaler String
    /// Suche ist ein porentiell teurer Prozess auf eine sowieso teure Abfrage.
    /// </summary>
    public string HandelsmarkenBez { get; set; }

    /// <summary>
    /// Die GlobaleDefinitionen.WebService.Felder.BSP_SAISONEINHEIT ist die Suche nach einer SEASON, normaler String
    /// </summary>
    public string Saisonbezeichnung { get; set; }

    /// <summary>
    /// Im katalog werden artikeländerungen seit x geliefert. <c>null</c> schaltet die Abfrage aus.
    /// </summary>
    public DateTime? LetzteArtikelAenderung { get; set; }


    public string Ausfuehrung { get; set; }

    /// <summary>
    /// Copies the web service request into the internal search parameter.
    /// KundenLieferantenErgaenzungNutzen, NurHerstellerSuche and KeineDoppletenArtikel have no
    /// counterpart in the request and keep their current values.
    /// </summary>
    public void UbernehmeAus(WsArtikelListenSuchParameter ws)
    {
      KundenGln = ws.KundenGln;
      BestNr = ws.BestNr;
      LiefHerstGln = ws.LiefHerstGln;
      CountryId = ws.CountryId;
      Warengruppe = ws.Warengruppe;
      Fedas = ws.Fedas;
      SaisonJahr = ws.SaisonJahr;
      JzKz = ws.JzKz;
      Katalog = ws.Katalog;
      KatalogExact = ws.KatalogExact;
      // KundenGln was already copied above and writes the same KundenIln, so this line repeats
      // that value.
      KundenIln = ws.KundenIln;
      KundenNr = ws.KundenNr;
      KundeHatEccVertrag = ws.KundeHatEccVertrag;
      Liefertermin = ws.Liefertermin;
      NosFaehig = ws.NosFaehig;

      // The array is cloned so that later changes to the request's list do not reach this object;
      // a null list leaves the current Eanliste untouched.
      if (ws.Eanliste != null)
      {
        Eanliste = (string[])ws.Eanliste.Clone();
      }

      Modell = ws.Modell;
      KundeIstSabu = ws.KundeIstSabu;
      KundeNutztBte = ws.KundeNutztBte;
      HandelsmarkenBez = ws.HandelsmarkenBez;
      Saisonbezeichnung = ws.Saisonbezeichnung;
      LetzteArtikelAenderung = ws.LetzteArtikelAenderung;
      Ausfuehrung = ws.Ausfuehrung;
    }

    /// <summary>
    /// This is a shallow copy, so the copy shares the Eanliste array with the original; changing an
    /// element in one shows in the other.
    /// </summary>
    public KatalogArtikelListenSuchParameter ErstelleKopie()
    {
      return (KatalogArtikelListenSuchParameter)this.MemberwiseClone();
    }


    public bool Equals(KatalogArtikelListenSuchParameter other)
    {
      if (ReferenceEquals(null, other)) return false;
      if (ReferenceEquals(this, other)) return true;

      return string.Equals(KundenIln, other.KundenIln) && string.Equals(KundenNr, other.KundenNr) && string.Equals(BestNr, other.BestNr) && string.Equals(LiefHerstGln, other.LiefHerstGln) && string.Equals(CountryId, other.CountryId) && string.Equals(Warengruppe, other.Warengruppe) && string.Equals(Fedas, other.Fedas) && this.SaisonJahr == other.SaisonJahr && this.JzKz == other.JzKz && string.Equals(Katalog, other.Katalog) && string.Equals(KatalogExact, other.KatalogExact) && KundeHatEccVertrag.Equals(other.KundeHatEccVertrag) && Liefertermin.Equals(other.Liefertermin) && NosFaehig.Equals(other.NosFaehig) && Eanliste.IstGleich(other.Eanliste) && string.Equals(Modell, other.Modell) && KundenLieferantenErgaenzungNutzen.Equals(other.KundenLieferantenErgaenzungNutzen) && NurHerstellerSuche.Equals(other.NurHerstellerSuche) && KeineDoppletenArtikel.Equals(other.KeineDoppletenArtikel) && KundeIstSabu.Equals(other.KundeIstSabu) && KundeNutztBte.Equals(other.KundeNutztBte) && string.Equals(HandelsmarkenBez, other.HandelsmarkenBez) && string.Equals(Saisonbezeichnung, other.Saisonbezeichnung) && LetzteArtikelAenderung.Equals(other.LetzteArtikelAenderung) && string.Equals(Ausfuehrung, other.Ausfuehrung);
    }


    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj)) return false;
      if (ReferenceEquals(this, obj)) return true;
      if (obj.GetType() != this.GetType()) return false;
      return Equals((KatalogArtikelListenSuchParameter)obj);
    }


    public override int GetHashCode()
    {
      unchecked
      {
        int hashCode = (KundenIln != null ? KundenIln.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (KundenNr != null ? KundenNr.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (BestNr != null ? BestNr.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (LiefHerstGln != null ? LiefHerstGln.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (CountryId != null ? CountryId.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Warengruppe != null ? Warengruppe.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Fedas != null ? Fedas.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ SaisonJahr;
        hashCode = (hashCode * 397) ^ JzKz;
        hashCode = (hashCode * 397) ^ (Katalog != null ? Katalog.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (KatalogExact != null ? KatalogExact.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ KundeHatEccVertrag.GetHashCode();
        hashCode = (hashCode * 397) ^ Liefertermin.GetHashCode();
        hashCode = (hashCode * 397) ^ NosFaehig.GetHashCode();
        hashCode = (hashCode * 397) ^ Eanliste.InhaltsHash();
        hashCode = (hashCode * 397) ^ (Modell != null ? Modell.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ KundenLieferantenErgaenzungNutzen.GetHashCode();
        hashCode = (hashCode * 397) ^ NurHerstellerSuche.GetHashCode();
        hashCode = (hashCode * 397) ^ KeineDoppletenArtikel.GetHashCode();
        hashCode = (hashCode * 397) ^ KundeIstSabu.GetHashCode();
        hashCode = (hashCode * 397) ^ KundeNutztBte.GetHashCode();
        hashCode = (hashCode * 397) ^ (HandelsmarkenBez != null ? HandelsmarkenBez.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ (Saisonbezeichnung != null ? Saisonbezeichnung.GetHashCode() : 0);
        hashCode = (hashCode * 397) ^ LetzteArtikelAenderung.GetHashCode();
        return hashCode;
      }
    }

    /// <summary>
    /// Static Equals handles null on either side, so comparing null with null gives true and never
    /// throws.
    /// </summary>
    public static bool operator ==(KatalogArtikelListenSuchParameter left, KatalogArtikelListenSuchParameter right)
    {
      return Equals(left, right);
    }


    public static bool operator !=(KatalogArtikelListenSuchParameter left, KatalogArtikelListenSuchParameter right)
    {
      return !Equals(left, right);
    }
  }
}
