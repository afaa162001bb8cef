/*
 * Tests the validity rule, the copying and the equality of article search parameters.
 * Testdaten.Suche starts from a request with customer GLN, number, country and JzKz -1, which
 * needs one more selective field before it counts as valid. Each case adds or removes fields from
 * that start. UbernehmeAus copies a web-service request into a catalogue search. Equality compares
 * EAN lists by content and includes Ausfuehrung.
 */
using System;
using System.Collections.Generic;
using GlobaleDefinitionen;
using Xunit;

namespace Backend.Tests
{
    public class SuchParameterTests
    {
        [Fact]
        public void IstGueltigNeedsCustomerCountryAndOneSelectiveField()
        {
            // Removing the GLN, emptying the number or removing the country makes the request
            // invalid even though it has a selective field.
            Assert.False(Testdaten.Suche(p => { p.Warengruppe = "SPORT"; p.KundenGln = null; }).IstGueltig());
            Assert.False(Testdaten.Suche(p => { p.Warengruppe = "SPORT"; p.KundenNr = ""; }).IstGueltig());
            Assert.False(Testdaten.Suche(p => { p.Warengruppe = "SPORT"; p.CountryId = null; }).IstGueltig());
            // KatalogExact together with an EAN list still yields an invalid request.
            Assert.False(Testdaten.Suche(p => { p.KatalogExact = "FS2026-01"; p.Eanliste = new[] { "1" }; }).IstGueltig());

            Assert.True(Testdaten.Suche(p => p.Warengruppe = "SPORT").IstGueltig());
            Assert.True(Testdaten.Suche(p => p.Fedas = "161").IstGueltig());
            Assert.True(Testdaten.Suche(p => p.Katalog = "FS").IstGueltig());
            Assert.True(Testdaten.Suche(p => p.Modell = "Runner").IstGueltig());
        }

        [Fact]
        public void IstGueltigSeasonNeedsYearAndSupplierCountsWithOrWithoutOrderNumber()
        {
            // SaisonJahr counts only together with a JzKz other than -1. JzKz alone is not enough
            // either.
            Assert.True(Testdaten.Suche(p => { p.SaisonJahr = 2026; p.JzKz = 0; }).IstGueltig());
            Assert.False(Testdaten.Suche(p => p.SaisonJahr = 2026).IstGueltig());
            Assert.False(Testdaten.Suche(p => p.JzKz = 1).IstGueltig());
            // A manufacturer GLN is selective with or without BestNr, but BestNr alone is not.
            Assert.True(Testdaten.Suche(p => p.LiefHerstGln = "4000001000005").IstGueltig());
            Assert.True(Testdaten.Suche(p => { p.LiefHerstGln = "4000001000005"; p.BestNr = "SN-4711"; }).IstGueltig());
            Assert.False(Testdaten.Suche(p => p.BestNr = "SN-4711").IstGueltig());
        }

        [Fact]
        public void UbernehmeAusCopiesTheRequestAndClonesTheEanList()
        {
            var ws = new WsArtikelListenSuchParameter
            {
                KundenIln = "4012345000009", KundenNr = "1001", BestNr = "B", LiefHerstGln = "L", CountryId = "DE",
                Warengruppe = "W", Fedas = "F", SaisonJahr = 2026, JzKz = 2, Katalog = "K", KatalogExact = "KE",
                KundeHatEccVertrag = true, Liefertermin = new DateTime(2026, 12, 1), NosFaehig = true, Eanliste = new[] { "E1" },
                Modell = "M", KundeIstSabu = true, KundeNutztBte = true, HandelsmarkenBez = "H", Saisonbezeichnung = "S",
                LetzteArtikelAenderung = new DateTime(2026, 11, 1), Ausfuehrung = "A"
            };
            var erwartet = new KatalogArtikelListenSuchParameter
            {
                KundenIln = "4012345000009", KundenNr = "1001", BestNr = "B", LiefHerstGln = "L", CountryId = "DE",
                Warengruppe = "W", Fedas = "F", SaisonJahr = 2026, JzKz = 2, Katalog = "K", KatalogExact = "KE",
                KundeHatEccVertrag = true, Liefertermin = new DateTime(2026, 12, 1), NosFaehig = true, Eanliste = new[] { "E1" },
                Modell = "M", KundeIstSabu = true, KundeNutztBte = true, HandelsmarkenBez = "H", Saisonbezeichnung = "S",
                LetzteArtikelAenderung = new DateTime(2026, 11, 1), Ausfuehrung = "A", NurHerstellerSuche = true
            };
            // NurHerstellerSuche is set before the copy and expected true afterwards, so
            // UbernehmeAus leaves it alone.
            var suche = new KatalogArtikelListenSuchParameter { NurHerstellerSuche = true };

            suche.UbernehmeAus(ws);
            // Changing the source array after the copy must not reach the target, because the EAN
            // list is cloned.
            ws.Eanliste[0] = "E2";

            Assert.Equal(erwartet, suche);
            Assert.Equal("A", suche.Ausfuehrung);

            // A null source EAN list keeps the target's earlier list ["E1"] instead of clearing
            // it.
            ws.Eanliste = null;
            suche.UbernehmeAus(ws);
            Assert.Equal(new[] { "E1" }, suche.Eanliste);
        }

        [Fact]
        public void EqualParametersHashAlikeAndAusfuehrungCounts()
        {
            var suche = new KatalogArtikelListenSuchParameter { Eanliste = new[] { "E1" } };
            var gleich = new KatalogArtikelListenSuchParameter { Eanliste = new[] { "E1" } };
            // Two separate arrays with equal content make the parameters equal with the same hash,
            // for both parameter types.
            Assert.Single(new HashSet<KatalogArtikelListenSuchParameter> { suche, gleich });
            Assert.Single(new HashSet<WsArtikelListenSuchParameter> { Testdaten.Suche(p => p.Eanliste = new[] { "E1" }), Testdaten.Suche(p => p.Eanliste = new[] { "E1" }) });

            // Ausfuehrung takes part in equality, so a differing value makes the otherwise equal
            // parameters unequal.
            gleich.Ausfuehrung = "weiss";
            Assert.NotEqual(suche, gleich);
        }
    }
}
