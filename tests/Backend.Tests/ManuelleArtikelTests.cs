/*
 * Tests that manual articles and images written by the export and image services persist in a
 * temporary data file. Each test gets its own copy path. Every service is built on a Datenbestand
 * loaded from that path, and later loads from the same path see what earlier saves wrote. Reading
 * back through newly loaded instances proves the data went to the file and not just into memory.
 */
using System.Linq;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;
using Xunit;

namespace Backend.Tests
{
    public class ManuelleArtikelTests
    {
        private readonly string _pfad = Testdaten.KopiePfad();

        private static WebServiceParameter Kunde(string nr)
        {
            return new WebServiceParameter { KundenGln = "4012345000009", KundenNr = nr };
        }

        [Fact]
        public void ExportReplacesTheCustomersArticlesInTheDataFile()
        {
            var dienst = new ManuelleArtikelExportService(Datenbestand.Lade(_pfad));
            dienst.Speichere(Kunde("1002"), new[] { new ManuellerArtikel { Bildname = "fremd.jpg" } });
            dienst.Speichere(Kunde("1001"), new[] { new ManuellerArtikel { Bildname = "alt.jpg" } });
            dienst.Speichere(Kunde("1001"), new[]
            {
                new ManuellerArtikel { Bildname = "a.jpg", KundenNr = "9", Groessen = new[] { new ManuellerArtikelGroesse { Ean = "2000000000015", VkSoll = 49.95m } } },
                new ManuellerArtikel { Bildname = "b.jpg" }
            });

            var import = new ArtikelService(Datenbestand.Lade(_pfad)).HoleSchaufensterArtikelImport("4012345000009", "1001", System.DateTime.MaxValue);

            Assert.Equal(new[] { "a.jpg", "b.jpg" }, import.ManuelleArtikel.Select(a => a.Bildname));
            Assert.Equal(49.95m, import.ManuelleArtikel[0].Groessen.Single().VkSoll);
            Assert.Equal(2, Datenbestand.Lade(_pfad).ManuelleArtikel.Count(a => a.KundenNr == "1001"));
            Assert.Single(Datenbestand.Lade(_pfad).ManuelleArtikel, a => a.KundenNr == "1002");
        }

        [Fact]
        public void ImageIsStoredUnderItsWebServiceNameAndReadBack()
        {
            var dienst = new BildService(Datenbestand.Lade(_pfad));
            dienst.Speichere(Kunde(" 42"), new ManuellerArtikelBild { Hersteller = "4000001000005", Bildname = "a.jpg", Bild = new byte[] { 1 } });
            // Same manufacturer and image name, so the bytes {1, 2} replace the earlier {1}.
            dienst.Speichere(Kunde(" 42"), new ManuellerArtikelBild { Hersteller = "4000001000005", Bildname = "a.jpg", Bild = new byte[] { 1, 2 } });
            dienst.Speichere(Kunde(" 42"), new ManuellerArtikelBild { Hersteller = "4000002000004", Bildname = "b.jpg", Bild = new byte[] { 3 } });
            dienst.Speichere(Kunde(" 42"), new ManuellerArtikelBild { Hersteller = "4000002000004", Bildname = "", Bild = new byte[] { 4 } });

            var gelesen = new BildService(Datenbestand.Lade(_pfad));
            var bilder = gelesen.GetWebServiceBilder(new WsArtikelListenSuchParameter { KundenNr = " 42" });
            // Names are the customer number padded to six digits, an underscore and the Bildname:
            // " 42" with "a.jpg" gives "000042_a.jpg".
            Assert.Equal(new[] { "000042_a.jpg", "000042_b.jpg" }, bilder.Select(b => b.Name));
            Assert.Equal(new byte[] { 1, 2 }, bilder[0].Bild);

            // LiefHerstGln restricts the result to images of that manufacturer.
            var vomHersteller = gelesen.GetWebServiceBilder(new WsArtikelListenSuchParameter { KundenNr = " 42", LiefHerstGln = "4000002000004" });
            Assert.Equal(new[] { "000042_b.jpg" }, vomHersteller.Select(b => b.Name));
            Assert.Empty(gelesen.GetWebServiceBilder(new WsArtikelListenSuchParameter { KundenNr = "42" }));
        }
    }
}
