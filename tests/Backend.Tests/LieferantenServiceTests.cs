/*
 * Tests supplier search and supplier record retrieval in LieferantenService, using a fresh copy of
 * the data file per test. Suche builds a request for customer 1002 under the second customer GLN.
 * That pair passes the login check, while number 1001 under the same GLN fails it.
 */
using System.Linq;
using GlobaleDefinitionen;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;
using Xunit;

namespace Backend.Tests
{
    public class LieferantenServiceTests
    {
        private readonly LieferantenService _dienst = new LieferantenService(Testdaten.Kopie());

        private static LieferantenSuchParameter Suche(string name, string gln)
        {
            return new LieferantenSuchParameter { KundenGln = "4012345000016", KundenNr = "1002", LieferantenName = name, LieferantenGln = gln };
        }

        [Fact]
        public void SearchMatchesNameOrShortNameIgnoringCaseAndTheGln()
        {
            // "stadt" matches "Stadtschuh KG" ignoring case, and the hit carries number, name,
            // country, GLN and key 3.
            var ergebnis = _dienst.SucheLieferanten(Suche("stadt", null));
            Assert.Equal(ErgebnisCodes.Ok, ergebnis.ErgebnisCode);
            var treffer = Assert.Single(ergebnis.Suchergebnis);
            Assert.Equal(new object[] { "L300", "Stadtschuh KG", "DE", "4000003000003", 3 }, new object[] { treffer.LieferantenNr, treffer.Name, treffer.Land, treffer.GLN, treffer.ws_key });

            Assert.Equal(new[] { 2 }, _dienst.SucheLieferanten(Suche("ALPENLAUF", null)).Suchergebnis.Select(s => s.ws_key));
            // A GLN alone selects supplier key 1.
            Assert.Equal(new[] { 1 }, _dienst.SucheLieferanten(Suche(null, "4000001000005")).Suchergebnis.Select(s => s.ws_key));
            // Name and GLN must both match: "alpen" fits key 2 but the GLN belongs to key 1, so
            // nothing is found.
            Assert.Empty(_dienst.SucheLieferanten(Suche("alpen", "4000001000005")).Suchergebnis);
        }

        [Fact]
        public void UnknownCustomerFailsTheLogin()
        {
            var suche = Suche("stadt", null);
            suche.KundenNr = "1001";

            var ergebnis = _dienst.SucheLieferanten(suche);

            Assert.Equal(ErgebnisCodes.LoginFehlgeschlagen, ergebnis.ErgebnisCode);
            // A failed login leaves Suchergebnis null, not an empty list.
            Assert.Null(ergebnis.Suchergebnis);
        }

        [Fact]
        public void RecordsByKeyAndGln()
        {
            var suche = Suche(null, null);
            suche.WlieKeys = new[] { 1, 3 };
            // WlieKeys picks records by key, here returned in key order 1 then 3.
            Assert.Equal(new[] { "Hamburg", "Koeln" }, _dienst.HoleLieferanten(suche).Lieferanten.Select(l => l.Ort));

            // Adding a GLN narrows keys 1 and 3 down to the one supplier with that GLN.
            suche.LieferantenGln = "4000003000003";
            Assert.Equal(new[] { "L300" }, _dienst.HoleLieferanten(suche).Lieferanten.Select(l => l.LieferantenNr));
        }
    }
}
