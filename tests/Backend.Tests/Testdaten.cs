using System;
using System.IO;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;

namespace Backend.Tests
{
    internal static class Testdaten
    {
        /// <summary>
        /// Loads a temporary copy of the shipped data file.
        /// </summary>
        public static Datenbestand Kopie()
        {
            return Datenbestand.Lade(KopiePfad());
        }

        public static string KopiePfad()
        {
            var pfad = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", "Datenbestand.xml"), pfad, true);
            return pfad;
        }

        /// <summary>
        /// A search request of a known customer with all seasons, changed by setze.
        /// </summary>
        public static WsArtikelListenSuchParameter Suche(Action<WsArtikelListenSuchParameter> setze)
        {
            var suche = new WsArtikelListenSuchParameter { KundenGln = "4012345000009", KundenNr = "1001", CountryId = "DE", JzKz = -1 };
            setze(suche);
            return suche;
        }
    }
}
