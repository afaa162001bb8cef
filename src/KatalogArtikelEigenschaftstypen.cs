/*
 * Maps each listed Artikeleigenschaft value to a fixed text key, and in every entry that text is
 * spelled exactly like the enum member it belongs to. The table is a single shared static
 * dictionary, built the first time the type is touched, and callers read it by indexing with an
 * enum value. Artikeleigenschaft values that are not listed have no entry, so the indexer throws
 * KeyNotFoundException for them, while TryGetValue returns false.
 */
using System.Collections.Generic;
using GlobaleDefinitionen.WebService;

namespace GlobaleDefinitionen
{
  /// <summary>
  /// Holds no instance state and serves only as a home for the static table below, so an instance
  /// offers nothing beyond what Typ already gives.
  /// </summary>
  public class KatalogArtikelEigenschaftstypen
  {
    /// <summary>
    /// The collection initializer calls Add for each pair, so listing the same enum value twice
    /// would throw ArgumentException during static initialization, which surfaces as
    /// TypeInitializationException on the first access to the class. The field is public and not
    /// readonly, so any code can replace the dictionary or add and remove entries, and every caller
    /// in the process sees that change. To cover a new property, add a pair here; for example,
    /// Artikeleigenschaft.LAENGE looks up "LAENGE". The table currently has 39 entries.
    /// </summary>
    public static Dictionary<Artikeleigenschaft, string> Typ = new Dictionary<Artikeleigenschaft, string>
                                                               {
                                                                 { Artikeleigenschaft.HERSTCOL, "HERSTCOL" },
                                                                 { Artikeleigenschaft.COL, "COL" },
                                                                 { Artikeleigenschaft.EASCOL, "EASCOL" },
                                                                 { Artikeleigenschaft.MAT, "MAT" },
                                                                 { Artikeleigenschaft.TRMK, "TRMK" },
                                                                 { Artikeleigenschaft.VERPACKEH1, "VERPACKEH1" },
                                                                 { Artikeleigenschaft.VERPACKEH2, "VERPACKEH2" },
                                                                 { Artikeleigenschaft.VERPACKEH3, "VERPACKEH3" },
                                                                 { Artikeleigenschaft.VERPACKEH4, "VERPACKEH4" },
                                                                 { Artikeleigenschaft.VERPACKEH5, "VERPACKEH5" },
                                                                 { Artikeleigenschaft.VERPACKEH6, "VERPACKEH6" },
                                                                 { Artikeleigenschaft.MINBESTMENGE, "MINBESTMENGE" },
                                                                 { Artikeleigenschaft.NOS, "NOS" },
                                                                 { Artikeleigenschaft.LETZTBESTELLBIS, "LETZTBESTELLBIS" },
                                                                 { Artikeleigenschaft.WEITE, "WEITE" },
                                                                 { Artikeleigenschaft.MANUELLERARTIKEL, "MANUELLERARTIKEL" },
                                                                 { Artikeleigenschaft.LAGERPLATZ, "LAGERPLATZ" },
                                                                 { Artikeleigenschaft.BRANCHE, "BRANCHE" },
                                                                 { Artikeleigenschaft.ABSATZ, "ABSATZ" },
                                                                 { Artikeleigenschaft.FUTTER, "FUTTER" },
                                                                 { Artikeleigenschaft.FORM, "FORM" },
                                                                 { Artikeleigenschaft.SOHLE, "SOHLE" },
                                                                 { Artikeleigenschaft.ERLEBNIS, "ERLEBNIS" },
                                                                 { Artikeleigenschaft.MEMO, "MEMO" },
                                                                 { Artikeleigenschaft.WARENGRUPPE, "WARENGRUPPE" },
                                                                 { Artikeleigenschaft.VEDESARTNR, "VEDESARTNR" },
                                                                 { Artikeleigenschaft.WGRUVEDES, "WGRUVEDES" },
                                                                 { Artikeleigenschaft.WGRUVEDESBEZ, "WGRUVEDESBEZ" },
                                                                 { Artikeleigenschaft.SORTIMENTSKENNZEICHEN, "SORTIMENTSKENNZEICHEN" },
                                                                 { Artikeleigenschaft.KONDITIONSGRUPPE, "KONDITIONSGRUPPE" },
                                                                 { Artikeleigenschaft.LAENGE, "LAENGE" },
                                                                 { Artikeleigenschaft.BREITE, "BREITE" },
                                                                 { Artikeleigenschaft.HOEHE, "HOEHE" },
                                                                 { Artikeleigenschaft.NETTOGEWICHT, "NETTOGEWICHT" },
                                                                 { Artikeleigenschaft.SORTIERT, "SORTIERT" },
                                                                 { Artikeleigenschaft.VERTRIEBSSTATUS, "VERTRIEBSSTATUS"},
                                                                 { Artikeleigenschaft.SHOPLANGTEXT, "SHOPLANGTEXT"},
                                                                 { Artikeleigenschaft.DISPLAYARTIKEL, "DISPLAYARTIKEL"},
                                                                 { Artikeleigenschaft.ULAND, "ULAND"},
                                                               };
  }
}
