/*
 * Replaces all of one customer's manual articles with the given list, under the data store's lock,
 * and then writes the file.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;

namespace Implementationen.WebService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ManuelleArtikelExportService : IManuelleArtikelExportService
    {
        private readonly Datenbestand _datenbestand;

        public ManuelleArtikelExportService(Datenbestand datenbestand)
        {
            _datenbestand = datenbestand;
        }

        /// <summary>
        /// The list replaces the customer's manual articles in the data file.
        /// </summary>
        public void Speichere(WebServiceParameter webServiceParameter, IList<ManuellerArtikel> artikel)
        {
            var kundenNr = webServiceParameter.KundenNr;
            // Stamps the caller's article objects with the customer number, so the next
            // replacement finds and removes them.
            foreach (var a in artikel)
            {
                a.KundenNr = kundenNr;
            }

            lock (_datenbestand)
            {
                // The customer's old entries are dropped and the new ones appended at the end; an
                // empty list deletes all of that customer's manual articles.
                _datenbestand.ManuelleArtikel = _datenbestand.ManuelleArtikel.Where(a => a.KundenNr != kundenNr).Concat(artikel).ToList();
                _datenbestand.Speichere();
            }
        }
    }
}
