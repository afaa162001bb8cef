/*
 * Answers the article service's calls from the shared Datenbestand. Searches run through _Suche,
 * which converts the web parameters into a KatalogArtikelListenSuchParameter and calls
 * Datenbestand.SucheArtikel; the results are optionally sorted with _Sortiere and then projected
 * to AuswahlArtikel or whole KatalogArtikel. Calls that are based on changes filter on the
 * last-change time through _GeaendertAb. Several methods exist in two forms, taking the customer
 * as separate strings or as a WebServiceParameter, and one form forwards to the other; only
 * HoleArtikelSucheErgebnisFuer checks that the customer is known. Reads take no lock and enumerate
 * whichever list the property holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;

namespace Implementationen.WebService
{
    /// <summary>
    /// A single instance, the one handed to ServiceHost in Programm.OeffneHosts, serves all calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ArtikelService : IArtikelService
    {
        private readonly Datenbestand _datenbestand;

        public ArtikelService(Datenbestand datenbestand)
        {
            _datenbestand = datenbestand;
        }

        /// <summary>
        /// The hits are sorted first and only then reduced to their selection fields.
        /// </summary>
        public AuswahlArtikel[] GetArtikelAuswahlNachFilterUndSortierung(WsArtikelListenSuchParameter suchparameter, string sortierung)
        {
            return _Sortiere(_Suche(suchparameter), sortierung).Select(_Auswahl).ToArray();
        }

        /// <summary>
        /// The same as the sorted variant, but without sorting, so the hits keep data file order.
        /// </summary>
        public AuswahlArtikel[] GetArtikelAuswahlNachFilterUndSortierungFuerKatalog(WsArtikelListenSuchParameter suchparameter)
        {
            return _Suche(suchparameter).Select(_Auswahl).ToArray();
        }

        /// <summary>
        /// Matches by key equality, plus the supplier GLN when one is given; a null key list gives
        /// no hits. The result follows data file order, not the order of the key list.
        /// </summary>
        public KatalogArtikel[] GetKatalogArtikel(string iln, string kunde, string liefGln, string countryId, KatalogArtikelSchluessel[] schluesselliste)
        {
            return _datenbestand.Artikel
                .Where(e => schluesselliste != null && schluesselliste.Contains(e.Schluessel))
                .Where(e => string.IsNullOrEmpty(liefGln) || e.Artikel.LieferantenGln == liefGln)
                .Select(e => e.Artikel).ToArray();
        }

        public KatalogArtikel[] HoleKatalogArtikel(WebServiceParameter webServiceParameter, string liefGln, string countryId, KatalogArtikelSchluessel[] schluesselliste)
        {
            return GetKatalogArtikel(webServiceParameter.KundenGln, webServiceParameter.KundenNr, liefGln, countryId, schluesselliste);
        }

        public SchaufensterArtikelImport HoleSchaufensterArtikelImport(string iln, string kunde, DateTime datum)
        {
            // Catalogue articles are selected only by change date, while manual articles are
            // selected by customer number.
            return new SchaufensterArtikelImport
            {
                KatalogArtikel = _GeaendertAb(datum).Select(e => e.Artikel).ToList(),
                ManuelleArtikel = _datenbestand.ManuelleArtikel.Where(a => a.KundenNr == kunde).ToList()
            };
        }

        public SchaufensterArtikelImport HoleSchaufensterArtikel(WebServiceParameter webServiceParameter, DateTime datum)
        {
            return HoleSchaufensterArtikelImport(webServiceParameter.KundenGln, webServiceParameter.KundenNr, datum);
        }

        public KatalogArtikel HoleKatalogArtikelFuer(WsArtikelListenSuchParameter suchparameter, string sortierung)
        {
            // Returns the first hit after sorting, or null when there is no hit.
            return _Sortiere(_Suche(suchparameter), sortierung).Select(e => e.Artikel).FirstOrDefault();
        }

        public KatalogArtikel GetKatalogArtikelNachFilterFuerKatalog(WsArtikelListenSuchParameter suchparameter)
        {
            return _Suche(suchparameter).Select(e => e.Artikel).FirstOrDefault();
        }

        public KatalogArtikelSchluessel[] HoleGeaenderteKatalogArtikel(string kundenGln, string kundenNr, string abdatum)
        {
            // The date string is parsed with the invariant culture, so "2026-11-01" means midnight
            // and the bound is inclusive; an unparsable string makes DateTime.Parse throw a
            // FormatException.
            return _GeaendertAb(DateTime.Parse(abdatum, CultureInfo.InvariantCulture)).Select(e => e.Schluessel).ToArray();
        }

        public ArtikelSucheErgebnis HoleArtikelSucheErgebnisFuer(WsArtikelListenSuchParameter suchparameter)
        {
            // An unknown customer gets only the flag, with both article fields left null.
            if (!_datenbestand.KundeBekannt(suchparameter.KundenGln, suchparameter.KundenNr))
            {
                return new ArtikelSucheErgebnis { KundeNichtErlaubt = true };
            }

            // _Suche returns a materialized list, so Count and both projections see the same hits.
            var treffer = _Suche(suchparameter);
            // An empty hit list gives an empty selection list, a null article and
            // KeinDatenGefunden true.
            return new ArtikelSucheErgebnis
            {
                AuswahlArtikelListe = treffer.Select(_Auswahl).ToList(),
                KatalogArtikel = treffer.Select(e => e.Artikel).FirstOrDefault(),
                KeinDatenGefunden = treffer.Count == 0
            };
        }

        public StkzEan[] HoleNeueSortimentskennzeichenFuer(DateTime datum)
        {
            // For each changed article, only the first SORTIMENTSKENNZEICHEN attribute is paired
            // with every size; an article with two sizes yields two entries, and an article
            // without the attribute yields none.
            var typ = KatalogArtikelEigenschaftstypen.Typ[Artikeleigenschaft.SORTIMENTSKENNZEICHEN];
            return (from e in _GeaendertAb(datum)
                    from eigenschaft in e.Artikel.Eigenschaften.Where(x => x.Typ == typ).Take(1)
                    from groesse in e.Artikel.Groessen
                    select new StkzEan { Stkz = eigenschaft.Wert, Ean = groesse.Ean }).ToArray();
        }

        private List<KatalogEintrag> _Suche(WsArtikelListenSuchParameter ws)
        {
            // Invalid parameters give an empty hit list rather than an error.
            if (!ws.IstGueltig())
            {
                return new List<KatalogEintrag>();
            }

            var suchparameter = new KatalogArtikelListenSuchParameter();
            suchparameter.UbernehmeAus(ws);
            return _datenbestand.SucheArtikel(suchparameter);
        }

        /// <summary>
        /// Sorts ascending by the KatalogArtikel property that sortierung names; an empty, unknown
        /// or not comparable property keeps the order.
        /// </summary>
        private static IEnumerable<KatalogEintrag> _Sortiere(IEnumerable<KatalogEintrag> eintraege, string sortierung)
        {
            // GetProperty looks up a public property by its exact case-sensitive name; an unknown
            // name such as "Gibtsnicht" gives null.
            var eigenschaft = string.IsNullOrEmpty(sortierung) ? null : typeof(KatalogArtikel).GetProperty(sortierung);
            if (eigenschaft == null || !typeof(IComparable).IsAssignableFrom(eigenschaft.PropertyType))
            {
                return eintraege;
            }

            // OrderBy is stable, so entries with equal values keep data file order; null values
            // sort first.
            return eintraege.OrderBy(e => eigenschaft.GetValue(e.Artikel));
        }

        private IEnumerable<KatalogEintrag> _GeaendertAb(DateTime datum)
        {
            // The bound is inclusive: an entry changed exactly at datum counts.
            return _datenbestand.Artikel.Where(e => e.Geaendert >= datum);
        }

        private static AuswahlArtikel _Auswahl(KatalogEintrag eintrag)
        {
            return new AuswahlArtikel
            {
                Schluessel = eintrag.Schluessel,
                LieferantenBestellNr = eintrag.Artikel.LieferantenBestellNr,
                Model = eintrag.Artikel.Model,
                Ausfuehrung = eintrag.Artikel.Ausfuehrung,
                Warengruppe = eintrag.Artikel.Warengruppe
            };
        }
    }
}
