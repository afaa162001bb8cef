using System;
using System.Configuration;
using System.IO;

namespace GlobaleDefinitionen.Backend
{
    /// <summary>
    /// Starts the back end: loads the data file.
    /// </summary>
    public static class Programm
    {
        public static void Main()
        {
            var einstellungen = ConfigurationManager.AppSettings;
            var pfad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, einstellungen["Datenbestand"]);
            Datenbestand.Lade(pfad);
        }
    }
}
