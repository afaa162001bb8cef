/*
 * Entry point: it resolves the data file from the "Datenbestand" app setting relative to the
 * program directory, loads it, reads one setting per WsOptionen value under that value's name, and
 * opens the service hosts under the "BasisAdresse" setting. Each host's address is printed, and
 * the main thread then blocks forever so the hosts keep serving.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using GlobaleDefinitionen.WebService;
using Implementationen.WebService;

namespace GlobaleDefinitionen.Backend
{
    /// <summary>
    /// Starts the back end: loads the data file and opens one service host per service.
    /// </summary>
    public static class Programm
    {
        public static void Main()
        {
            var einstellungen = ConfigurationManager.AppSettings;
            // Path.Combine returns the setting unchanged when it is an absolute path.
            var pfad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, einstellungen["Datenbestand"]);
            var datenbestand = Datenbestand.Lade(pfad);
            var optionen = new Dictionary<WsOptionen, string>();
            foreach (WsOptionen option in Enum.GetValues(typeof(WsOptionen)))
            {
                // AppSettings gives null for a missing key, so every WsOptionen key is present but
                // its value may be null.
                optionen[option] = einstellungen[option.ToString()];
            }

            foreach (var host in OeffneHosts(einstellungen["BasisAdresse"], datenbestand, optionen))
            {
                Console.WriteLine(host.BaseAddresses[0]);
            }

            // The hosts are never closed; the process runs until it is killed.
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Opens a host at basisAdresse + class name, with a BasicHttpBinding endpoint for its
        /// contract, for each service.
        /// </summary>
        public static List<ServiceHost> OeffneHosts(string basisAdresse, Datenbestand datenbestand, IDictionary<WsOptionen, string> optionen)
        {
            // Each service is a single instance shared by all calls; four of them share the one
            // Datenbestand.
            var dienste = new Dictionary<object, Type>
            {
                { new ArtikelService(datenbestand), typeof(IArtikelService) },
                { new BenutzerService(optionen), typeof(IBenutzerService) },
                { new BildService(datenbestand), typeof(IBildService) },
                { new LieferantenService(datenbestand), typeof(ILieferantenService) },
                { new ManuelleArtikelExportService(datenbestand), typeof(IManuelleArtikelExportService) }
            };
            var hosts = new List<ServiceHost>();
            foreach (var dienst in dienste)
            {
                var host = new ServiceHost(dienst.Key, new Uri(basisAdresse + dienst.Key.GetType().Name));
                // The empty relative address puts the endpoint at the host's base address itself.
                host.AddServiceEndpoint(dienst.Value, new BasicHttpBinding(), "");
                host.Open();
                hosts.Add(host);
            }

            return hosts;
        }
    }
}
