/*
 * xUnit tests of ArtikelService against the data that Testdaten.Kopie returns, with expectations
 * that depend on the contents of that test data. Most tests call the service directly; the last
 * one starts the real hosts on a free port and calls them through a WCF channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;
using Xunit;

namespace Backend.Tests
{
    public class ArtikelServiceTests
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so this field is taken afresh for
        /// each test and additions made in one test do not reach another.
        /// </summary>
        private readonly Datenbestand _daten = Testdaten.Kopie();
        private readonly ArtikelService _dienst;

        public ArtikelServiceTests()
        {
            _dienst = new ArtikelService(_daten);
        }

        private static string[] BestNr(AuswahlArtikel[] auswahl)
        {
            return auswahl.Select(a => a.LieferantenBestellNr).ToArray();
        }

        [Fact]
        public void SelectionIsSortedByTheNamedPropertyOrKeepsFileOrder()
        {
            var suche = Testdaten.Suche(p => p.LiefHerstGln = "4000002000004");

            // Sorting by Warengruppe puts AL-200 before AL-100, while an unknown property name
            // keeps data file order.
            Assert.Equal(new[] { "AL-200", "AL-100" }, BestNr(_dienst.GetArtikelAuswahlNachFilterUndSortierung(suche, "Warengruppe")));
            Assert.Equal(new[] { "AL-100", "AL-200" }, BestNr(_dienst.GetArtikelAuswahlNachFilterUndSortierung(suche, "Gibtsnicht")));
            Assert.Equal(new[] { "AL-100", "AL-200" }, BestNr(_dienst.GetArtikelAuswahlNachFilterUndSortierungFuerKatalog(suche)));
            var auswahl = _dienst.GetArtikelAuswahlNachFilterUndSortierungFuerKatalog(suche)[0];
            // The first unsorted hit has catalogue key 2 and article key 201, and its Model is
            // "Gipfel".
            Assert.Equal(new KatalogArtikelSchluessel { KatalogKey = 2, ArtikelKey = 201 }, auswahl.Schluessel);
            Assert.Equal("Gipfel", auswahl.Model);
            Assert.Empty(_dienst.GetArtikelAuswahlNachFilterUndSortierungFuerKatalog(Testdaten.Suche(p => p.BestNr = "AL-100")));
        }

        [Fact]
        public void CatalogueArticlesForKeysOfTheGivenSupplier()
        {
            // The two keys belong to articles of two different suppliers.
            var schluessel = new[] { new KatalogArtikelSchluessel { KatalogKey = 1, ArtikelKey = 102 }, new KatalogArtikelSchluessel { KatalogKey = 2, ArtikelKey = 201 } };

            // A null supplier GLN returns both articles in data file order; the supplier GLN
            // passed next keeps only SN-4712.
            Assert.Equal(new[] { "SN-4712", "AL-100" }, _dienst.GetKatalogArtikel("4012345000009", "1001", null, "DE", schluessel).Select(a => a.LieferantenBestellNr));
            var kunde = new WebServiceParameter { KundenGln = "4012345000009", KundenNr = "1001" };
            Assert.Equal(new[] { "SN-4712" }, _dienst.HoleKatalogArtikel(kunde, "4000001000005", "DE", schluessel).Select(a => a.LieferantenBestellNr));
        }

        [Fact]
        public void OneArticleForAFilterIsTheFirstHit()
        {
            var suche = Testdaten.Suche(p => p.LiefHerstGln = "4000002000004");

            // The sorted form returns AL-200, while the unsorted form returns the data file's
            // first hit, AL-100; a search with no hits returns null.
            Assert.Equal("AL-200", _dienst.HoleKatalogArtikelFuer(suche, "Warengruppe").LieferantenBestellNr);
            Assert.Equal("AL-100", _dienst.GetKatalogArtikelNachFilterFuerKatalog(suche).LieferantenBestellNr);
            Assert.Null(_dienst.GetKatalogArtikelNachFilterFuerKatalog(Testdaten.Suche(p => p.Warengruppe = "KEINE")));
        }

        [Fact]
        public void SearchResultForKnownAndUnknownCustomers()
        {
            // Two Runner articles are found, and the single article returned is the first of them.
            var ergebnis = _dienst.HoleArtikelSucheErgebnisFuer(Testdaten.Suche(p => p.Modell = "Runner"));
            Assert.Equal(new[] { "SN-4711", "SN-4712" }, ergebnis.AuswahlArtikelListe.Select(a => a.LieferantenBestellNr));
            Assert.Equal("SN-4711", ergebnis.KatalogArtikel.LieferantenBestellNr);
            Assert.False(ergebnis.KeinDatenGefunden || ergebnis.KundeNichtErlaubt);

            Assert.True(_dienst.HoleArtikelSucheErgebnisFuer(Testdaten.Suche(p => p.Modell = "Keins")).KeinDatenGefunden);

            // Customer number 9999 is not known, so the result carries only the flag.
            var fremd = _dienst.HoleArtikelSucheErgebnisFuer(Testdaten.Suche(p => { p.Modell = "Runner"; p.KundenNr = "9999"; }));
            Assert.True(fremd.KundeNichtErlaubt);
            Assert.Null(fremd.AuswahlArtikelListe);
        }

        [Fact]
        public void EqualResultsAndArticlesHashAlike()
        {
            var ergebnis = _dienst.HoleArtikelSucheErgebnisFuer(Testdaten.Suche(p => p.Modell = "Runner"));
            // The test expects a result with a copied selection list to be equal to the original
            // and to hash alike, so the set holds one element.
            Assert.Single(new HashSet<ArtikelSucheErgebnis> { ergebnis, new ArtikelSucheErgebnis { AuswahlArtikelListe = ergebnis.AuswahlArtikelListe.ToList(), KatalogArtikel = ergebnis.KatalogArtikel } });

            var groesse = new KatalogArtikelGroesse { Ean = "4001000001011" };
            var ohneListen = new KatalogArtikel { Model = "Runner", Groessen = new List<KatalogArtikelGroesse> { groesse } };
            var mitListen = new KatalogArtikel { Model = "Runner", Groessen = new List<KatalogArtikelGroesse> { groesse, groesse }, Eigenschaften = new List<KatalogArtikelEigenschaft>() };
            // The test expects articles to be equal and to hash alike despite a repeated size and
            // a null versus an empty attribute list, matching the set semantics of EnthaeltGleiche
            // and MengenHash.
            Assert.Single(new HashSet<KatalogArtikel> { ohneListen, mitListen });
            Assert.NotEqual(ohneListen, ergebnis.KatalogArtikel);
        }

        [Fact]
        public void ChangedKeysSinceADate()
        {
            // With the inclusive bound, the articles changed on or after 1 November are keys 102
            // and 201.
            Assert.Equal(new[] { 102, 201 }, _dienst.HoleGeaenderteKatalogArtikel("4012345000009", "1001", "2026-11-01").Select(s => s.ArtikelKey));
        }

        [Fact]
        public void ShopWindowImportHasChangedArticlesAndTheCustomersManualArticles()
        {
            // The entries are added straight to the copy's list; only the entry for customer 1001
            // is expected back.
            _daten.ManuelleArtikel.Add(new ManuellerArtikel { KundenNr = "1001", Bildname = "eigen.jpg" });
            _daten.ManuelleArtikel.Add(new ManuellerArtikel { KundenNr = "1002", Bildname = "fremd.jpg" });

            var import = _dienst.HoleSchaufensterArtikel(new WebServiceParameter { KundenGln = "4012345000009", KundenNr = "1001" }, new DateTime(2026, 11, 5));

            Assert.Equal(new[] { "SN-4712", "AL-100" }, import.KatalogArtikel.Select(a => a.LieferantenBestellNr));
            Assert.Equal(new[] { "eigen.jpg" }, import.ManuelleArtikel.Select(a => a.Bildname));
        }

        [Fact]
        public void NewAssortmentMarksForEachSizeOfChangedArticles()
        {
            var stkz = _dienst.HoleNeueSortimentskennzeichenFuer(new DateTime(2026, 9, 1));

            // The order is per changed article and then per size, each size paired with that
            // article's first assortment code.
            Assert.Equal(new[] { "A:4001000001011", "A:4001000001012", "B:4001000001021", "B:4001000001022", "A:4002000002011", "A:4002000002012" },
                stkz.Select(s => s.Stkz + ":" + s.Ean));
        }

        [Fact]
        public void StartedHostsAnswerThroughAWcfClient()
        {
            // A free port keeps the hosts from clashing with a service that is already running.
            var port = Testdaten.FreierPort();
            // An empty options dictionary is enough here, because this test never calls
            // BenutzerService.
            var hosts = Programm.OeffneHosts("http://localhost:" + port + "/", _daten, new Dictionary<WsOptionen, string>());
            try
            {
                var fabrik = new ChannelFactory<IArtikelService>(new BasicHttpBinding(), "http://localhost:" + port + "/ArtikelService");
                // The call crosses HTTP, so the parameters and the result are serialized as they
                // would be for a real client.
                var auswahl = fabrik.CreateChannel().GetArtikelAuswahlNachFilterUndSortierung(Testdaten.Suche(p => p.Warengruppe = "SPORT"), "Ausfuehrung");
                fabrik.Close();

                Assert.Equal(new[] { "SN-4711", "SN-4712" }, BestNr(auswahl));
            }
            finally
            {
                // Closing the hosts in finally releases the port even when the assertion fails.
                hosts.ForEach(h => h.Close());
            }
        }
    }
}
