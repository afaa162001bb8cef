/*
 * Creates accounts on an outside user service over HTTP, one POST per account, and reports per
 * account whether the creation succeeded. The base URL and both keys come from the options
 * dictionary that Programm fills from the app settings. Accounts are sent in order, one after
 * another, and a failed account does not stop the rest.
 */
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using GlobaleDefinitionen.WebService;

namespace Implementationen.WebService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class BenutzerService : IBenutzerService
    {
        private readonly IDictionary<WsOptionen, string> _optionen;

        public BenutzerService(IDictionary<WsOptionen, string> optionen)
        {
            _optionen = optionen;
        }

        public List<LanvoroBenutzerStatus> LegeBenutzerFuerLanvoroAn(LanvoroBenutzerAnlageParameter benutzerParameter)
        {
            var ergebnis = new List<LanvoroBenutzerStatus>();
            // A null account list gives an empty result.
            foreach (var benutzer in benutzerParameter.Benutzer ?? new List<LanvoroBenutzerAnlage>())
            {
                ergebnis.Add(new LanvoroBenutzerStatus { Domainlogin = benutzer.Domainlogin, Status = _LegeAn(benutzer) });
            }

            return ergebnis;
        }

        /// <summary>
        /// Posts the account to the Lanvoro service as JSON; true for a 2xx answer, false for any
        /// other answer or none.
        /// </summary>
        private bool _LegeAn(LanvoroBenutzerAnlage benutzer)
        {
            // The path is appended directly to the base URL, so that URL must end with a slash; a
            // missing key throws, but the dictionary built in Main holds every key.
            var anfrage = WebRequest.Create(_optionen[WsOptionen.LanvoroBasisUrl] + "benutzer");
            anfrage.Method = "POST";
            anfrage.ContentType = "application/json";
            anfrage.Headers["AccessKey"] = _optionen[WsOptionen.LanvoroAccessKey];
            anfrage.Headers["SecretKey"] = _optionen[WsOptionen.LanvoroSecretKey];
            try
            {
                using (var koerper = anfrage.GetRequestStream())
                {
                    new DataContractJsonSerializer(typeof(LanvoroBenutzerAnlage)).WriteObject(koerper, benutzer);
                }

                // HttpWebRequest throws WebException for error statuses and for no answer at all,
                // and the catch turns that into false.
                using (var antwort = (HttpWebResponse)anfrage.GetResponse())
                {
                    // Integer division by 100 gives the status class: 201 gives 2, which is true;
                    // 409 gives 4, which is false.
                    return (int)antwort.StatusCode / 100 == 2;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
