/*
 * Stores and lists customers' images in Datenbestand.Bilder. Speichere builds a new list that
 * drops the image with the same name and appends the new one, swaps it in under the data store's
 * lock and writes the file. GetWebServiceBilder reads the current list without a lock.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;

namespace Implementationen.WebService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BildService : IBildService
    {
        private readonly Datenbestand _datenbestand;

        public BildService(Datenbestand datenbestand)
        {
            _datenbestand = datenbestand;
        }

        /// <summary>
        /// Stores the image under the name that ManuellerArtikel.BildnameWebService gives, replacing
        /// one of that name; an image without a name is not stored.
        /// </summary>
        public void Speichere(WebServiceParameter parameter, ManuellerArtikelBild bild)
        {
            var name = new ManuellerArtikel { KundenNr = parameter.KundenNr, Bildname = bild.Bildname }.BildnameWebService;
            if (name.Length == 0)
            {
                return;
            }

            var neu = new WebServiceBild { KundenNr = parameter.KundenNr, Hersteller = bild.Hersteller, Name = name, Bild = bild.Bild };
            lock (_datenbestand)
            {
                // Building a new list, instead of changing the old one, leaves a reader that is
                // enumerating the old list undisturbed; names are matched across all customers,
                // not only this one.
                _datenbestand.Bilder = _datenbestand.Bilder.Where(b => b.Name != name).Concat(new[] { neu }).ToList();
                _datenbestand.Speichere();
            }
        }

        public IList<WebServiceBild> GetWebServiceBilder(WsArtikelListenSuchParameter suchparameter)
        {
            var hersteller = suchparameter.LiefHerstGln;
            // The customer number must match exactly; the manufacturer filter applies only when
            // the search names one.
            return _datenbestand.Bilder
                .Where(b => b.KundenNr == suchparameter.KundenNr && (string.IsNullOrEmpty(hersteller) || b.Hersteller == hersteller))
                .ToList();
        }
    }
}
