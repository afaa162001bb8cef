/*
 * The members take the default values from 0 upward in declaration order, so inserting or
 * reordering a member shifts every later value. TRMK drives the brand filter in
 * Datenbestand.SucheArtikel, and SORTIMENTSKENNZEICHEN drives
 * ArtikelService.HoleNeueSortimentskennzeichenFuer.
 */
namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// The article attributes; KatalogArtikelEigenschaftstypen.Typ gives each one's code.
    /// </summary>
    public enum Artikeleigenschaft
    {
        HERSTCOL,
        COL,
        EASCOL,
        MAT,
        TRMK,
        VERPACKEH1,
        VERPACKEH2,
        VERPACKEH3,
        VERPACKEH4,
        VERPACKEH5,
        VERPACKEH6,
        MINBESTMENGE,
        NOS,
        LETZTBESTELLBIS,
        WEITE,
        MANUELLERARTIKEL,
        LAGERPLATZ,
        BRANCHE,
        ABSATZ,
        FUTTER,
        FORM,
        SOHLE,
        ERLEBNIS,
        MEMO,
        WARENGRUPPE,
        VEDESARTNR,
        WGRUVEDES,
        WGRUVEDESBEZ,
        SORTIMENTSKENNZEICHEN,
        KONDITIONSGRUPPE,
        LAENGE,
        BREITE,
        HOEHE,
        NETTOGEWICHT,
        SORTIERT,
        VERTRIEBSSTATUS,
        SHOPLANGTEXT,
        DISPLAYARTIKEL,
        ULAND
    }
}
