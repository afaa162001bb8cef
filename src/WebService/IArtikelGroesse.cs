namespace GlobaleDefinitionen.WebService
{
    /// <summary>
    /// Marks the size types of an article.
    /// </summary>
    public interface IArtikelGroesse
    {
    }
}
