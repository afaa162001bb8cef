/*
 * Checks that a temporary copy of the shipped data file loads with the expected contents, and how
 * Datenbestand.SucheArtikel selects articles by each search field. Treffer starts every search
 * with JzKz -1, lets the test set fields, and returns the matching article keys in result order.
 * Every assertion therefore fixes both which articles match and their order. The expected keys
 * come from the shipped file, so changing that file means updating these tests.
 */
using System;
using System.Linq;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;
using Xunit;

namespace Backend.Tests
{
    public class DatenbestandTests
    {
        [Fact]
        public void ShippedFileLoadsWithItsCustomers()
        {
            var daten = Testdaten.Kopie();

            Assert.Equal(2, daten.Kunden.Count);
            Assert.Equal(3, daten.Lieferanten.Count);
            Assert.Equal(4, daten.Artikel.Count);
            Assert.Empty(daten.ManuelleArtikel);
            Assert.Empty(daten.Bilder);
            // A customer is known only by the pair of GLN and number. The same GLN with number
            // 1002 is unknown.
            Assert.True(daten.KundeBekannt("4012345000009", "1001"));
            Assert.False(daten.KundeBekannt("4012345000009", "1002"));
        }

        /// <summary>
        /// xUnit creates a new class instance per test, so each test loads its own fresh copy.
        /// </summary>
        private readonly Datenbestand _daten = Testdaten.Kopie();

        private int[] Treffer(Action<KatalogArtikelListenSuchParameter> setze)
        {
            var suche = new KatalogArtikelListenSuchParameter { JzKz = -1 };
            setze(suche);
            return _daten.SucheArtikel(suche).Select(e => e.Schluessel.ArtikelKey).ToArray();
        }

        [Fact]
        public void ArticleFieldsSelectByEquality()
        {
            // CountryId and KundenNr do not narrow the result: all four articles come back.
            Assert.Equal(new[] { 101, 102, 201, 202 }, Treffer(p => { p.CountryId = "XX"; p.KundenNr = "1"; }));
            Assert.Equal(new[] { 101, 102 }, Treffer(p => p.Warengruppe = "SPORT"));
            Assert.Equal(new[] { 201 }, Treffer(p => p.Fedas = "171"));
            Assert.Equal(new[] { 101, 102 }, Treffer(p => p.Modell = "Runner"));
            Assert.Equal(new[] { 202 }, Treffer(p => p.Ausfuehrung = "3D"));
            Assert.Equal(new[] { 102 }, Treffer(p => p.BestNr = "SN-4712"));
            // Matching is case-sensitive: "sport" finds nothing although "SPORT" finds two.
            Assert.Empty(Treffer(p => p.Warengruppe = "sport"));
        }

        [Fact]
        public void CatalogueFieldsSelectBySeasonAndNumber()
        {
            Assert.Empty(Treffer(p => p.SaisonJahr = 2025));
            Assert.Equal(new[] { 201, 202 }, Treffer(p => p.JzKz = 0));
            Assert.Equal(new[] { 101, 102 }, Treffer(p => p.JzKz = 1));
            Assert.Equal(new[] { 101, 102 }, Treffer(p => p.Katalog = "FS"));
            // Katalog "FS" finds articles that KatalogExact "FS" does not, so only KatalogExact
            // needs the whole catalogue value.
            Assert.Empty(Treffer(p => p.KatalogExact = "FS"));
            Assert.Equal(new[] { 201, 202 }, Treffer(p => p.KatalogExact = "NOS2026-01"));
            Assert.Equal(new[] { 201, 202 }, Treffer(p => p.Saisonbezeichnung = "Ganzjahr 2026"));
        }

        [Fact]
        public void SupplierEanBrandAndDateSelect()
        {
            Assert.Equal(new[] { 201, 202 }, Treffer(p => p.LiefHerstGln = "4000002000004"));
            Assert.Equal(new[] { 201 }, Treffer(p => p.LiefHerstGln = "4000003000003"));
            Assert.Equal(new[] { 102 }, Treffer(p => p.Eanliste = new[] { "4001000001020" }));
            // An EAN list matches articles carrying any of its EANs. Results stay in key order
            // (101, 201) whatever order the list has.
            Assert.Equal(new[] { 101, 201 }, Treffer(p => p.Eanliste = new[] { "4002000002012", "4001000001011" }));
            Assert.Equal(new[] { 201, 202 }, Treffer(p => p.HandelsmarkenBez = "Alpenlauf"));
            Assert.Equal(new[] { 102, 201 }, Treffer(p => p.LetzteArtikelAenderung = new DateTime(2026, 11, 5)));
        }
    }
}
