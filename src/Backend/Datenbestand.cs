/*
 * Holds the back end's data lists, loads them from one XML file with DataContractSerializer and
 * writes them back to the same path. Lade records that path on the loaded object, so Speichere
 * needs an instance that came from Lade. SucheArtikel filters the Artikel list for the article
 * services, and KundeBekannt lets services check a customer before they answer. Writers such as
 * BildService and ManuelleArtikelExportService take the lock on this object, swap in a new list
 * and then call Speichere, which takes the same lock again on the same thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;

namespace GlobaleDefinitionen.Backend
{
    /// <summary>
    /// The back end's data, read from and written back to one XML file. A change replaces a list
    /// whole under the lock on this object, so a reader keeps a consistent list.
    /// </summary>
    [DataContract(Name = "Datenbestand", Namespace = "http://www.katalog.example")]
    public class Datenbestand
    {
        /// <summary>
        /// Set only by Lade; it is not a DataMember, so it is never written into the file that
        /// Speichere writes to it.
        /// </summary>
        private string _pfad;

        [DataMember]
        public List<WebServiceParameter> Kunden { get; set; }

        [DataMember]
        public List<LieferantenEintrag> Lieferanten { get; set; }

        [DataMember]
        public List<KatalogEintrag> Artikel { get; set; }

        [DataMember]
        public List<ManuellerArtikel> ManuelleArtikel { get; set; }

        [DataMember]
        public List<WebServiceBild> Bilder { get; set; }

        public static Datenbestand Lade(string pfad)
        {
            using (var reader = XmlReader.Create(pfad))
            {
                // The serializer fills the lists from the file; a list absent from the file stays
                // null, because the properties have no initial value.
                var datenbestand = (Datenbestand)new DataContractSerializer(typeof(Datenbestand)).ReadObject(reader);
                datenbestand._pfad = pfad;
                return datenbestand;
            }
        }

        public void Speichere()
        {
            // Callers that already hold this lock re-enter it, since Monitor locks are reentrant;
            // the lock also keeps two saves from writing the file at once.
            lock (this)
            {
                using (var writer = XmlWriter.Create(_pfad, new XmlWriterSettings { Indent = true }))
                {
                    new DataContractSerializer(typeof(Datenbestand)).WriteObject(writer, this);
                }
            }
        }

        public bool KundeBekannt(string gln, string nr)
        {
            // List.Contains compares with WebServiceParameter's Equals, so whether a customer
            // counts as known depends on how that type defines equality.
            return Kunden.Contains(new WebServiceParameter { KundenGln = gln, KundenNr = nr });
        }

        /// <summary>
        /// The articles that match every field of the parameter that is set, in file order.
        /// </summary>
        public List<KatalogEintrag> SucheArtikel(KatalogArtikelListenSuchParameter p)
        {
            // The TRMK attribute code is looked up once per search rather than once per article.
            var trmk = KatalogArtikelEigenschaftstypen.Typ[Artikeleigenschaft.TRMK];
            return Artikel.Where(e =>
            {
                var a = e.Artikel;
                // Each clause is true when its search field is unset: an empty string, SaisonJahr
                // 0, a negative JzKz, a null or empty Eanliste, or a null date. For example,
                // Katalog "12" matches catalogue number "1234" by ordinal prefix, while
                // KatalogExact "12" matches only "12".
                return _Passt(p.Warengruppe, a.Warengruppe)
                       && _Passt(p.Fedas, a.Fedas)
                       && _Passt(p.Modell, a.Model)
                       && _Passt(p.Ausfuehrung, a.Ausfuehrung)
                       && _Passt(p.BestNr, a.LieferantenBestellNr)
                       && (p.SaisonJahr == 0 || a.Katalog.SaisonJahr == p.SaisonJahr)
                       && (p.JzKz < 0 || a.Katalog.Jahreszeitenkennzeichen == p.JzKz)
                       && (string.IsNullOrEmpty(p.Katalog) || a.Katalog.Nummer.StartsWith(p.Katalog, StringComparison.Ordinal))
                       && _Passt(p.KatalogExact, a.Katalog.Nummer)
                       && _Passt(p.Saisonbezeichnung, a.Katalog.Bezeichnung)
                       && (string.IsNullOrEmpty(p.LiefHerstGln) || p.LiefHerstGln == a.LieferantenGln || p.LiefHerstGln == a.HerstellerGln)
                       && (p.Eanliste == null || p.Eanliste.Length == 0 || p.Eanliste.Contains(a.Ean) || a.Groessen.Any(g => p.Eanliste.Contains(g.Ean)))
                       && (string.IsNullOrEmpty(p.HandelsmarkenBez) || a.Eigenschaften.Any(x => x.Typ == trmk && x.Wert == p.HandelsmarkenBez))
                       && (p.LetzteArtikelAenderung == null || e.Geaendert >= p.LetzteArtikelAenderung);
            }).ToList();
        }

        /// <summary>
        /// A null or empty search value matches any value; otherwise the == operator compares
        /// ordinally and case-sensitively, so "Runner" does not match "runner".
        /// </summary>
        private static bool _Passt(string gesucht, string wert)
        {
            return string.IsNullOrEmpty(gesucht) || gesucht == wert;
        }
    }
}
