namespace GlobaleDefinitionen
{
    /// <summary>
    /// Marks the parameter classes of a search.
    /// </summary>
    public interface ISuchParameter
    {
    }
}
