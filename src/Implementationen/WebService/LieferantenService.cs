/*
 * Supplier lookups for known customers. Both calls first check the customer through _Pruefe; an
 * unknown customer gets LoginFehlgeschlagen and no list. _MitGln then narrows by supplier GLN,
 * after which SucheLieferanten filters by a name fragment and HoleLieferanten by a list of keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using GlobaleDefinitionen;
using GlobaleDefinitionen.Backend;
using GlobaleDefinitionen.WebService;

namespace Implementationen.WebService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class LieferantenService : ILieferantenService
    {
        private readonly Datenbestand _datenbestand;

        public LieferantenService(Datenbestand datenbestand)
        {
            _datenbestand = datenbestand;
        }

        public LieferantenErgebnis SucheLieferanten(LieferantenSuchParameter suchparameter)
        {
            var ergebnis = _Pruefe(suchparameter);
            if (ergebnis.ErgebnisCode == ErgebnisCodes.Ok)
            {
                var name = suchparameter.LieferantenName;
                // An empty name matches every supplier; otherwise a case-insensitive substring
                // match in Name1 or KurzBez is enough, so "nord" matches "Sport Nord".
                ergebnis.Suchergebnis = _MitGln(suchparameter)
                    .Where(e => string.IsNullOrEmpty(name) || _Enthaelt(e.Lieferant.Name1, name) || _Enthaelt(e.Lieferant.KurzBez, name))
                    .Select(e => new LieferantenSuche
                    {
                        LieferantenNr = e.Lieferant.LieferantenNr,
                        Name = e.Lieferant.Name1,
                        Land = e.Lieferant.Land,
                        GLN = e.Lieferant.GLN,
                        ws_key = e.Key
                    }).ToList();
            }

            return ergebnis;
        }

        public LieferantenErgebnis HoleLieferanten(LieferantenSuchParameter suchparameter)
        {
            var ergebnis = _Pruefe(suchparameter);
            if (ergebnis.ErgebnisCode == ErgebnisCodes.Ok)
            {
                var keys = suchparameter.WlieKeys;
                // A null key list keeps all suppliers, while an empty key list keeps none.
                ergebnis.Lieferanten = _MitGln(suchparameter)
                    .Where(e => keys == null || keys.Contains(e.Key))
                    .Select(e => e.Lieferant).ToList();
            }

            return ergebnis;
        }

        private LieferantenErgebnis _Pruefe(LieferantenSuchParameter suchparameter)
        {
            var bekannt = _datenbestand.KundeBekannt(suchparameter.KundenGln, suchparameter.KundenNr);
            return new LieferantenErgebnis { ErgebnisCode = bekannt ? ErgebnisCodes.Ok : ErgebnisCodes.LoginFehlgeschlagen };
        }

        private IEnumerable<LieferantenEintrag> _MitGln(LieferantenSuchParameter suchparameter)
        {
            var gln = suchparameter.LieferantenGln;
            // An empty GLN keeps every supplier; otherwise the GLN must be equal exactly.
            return _datenbestand.Lieferanten.Where(e => string.IsNullOrEmpty(gln) || e.Lieferant.GLN == gln);
        }

        private static bool _Enthaelt(string text, string teil)
        {
            // A null text never matches; the caller ensures that the fragment is not empty.
            return text != null && text.IndexOf(teil, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
