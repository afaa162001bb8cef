using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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

        public static int FreierPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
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
