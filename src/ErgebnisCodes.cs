/*
 * Defines three result codes with explicit numeric values zero to two.
 */
namespace GlobaleDefinitionen
{
    public enum ErgebnisCodes
    {
        Ok = 0,
        LoginFehlgeschlagen = 1,
        Fehler = 2
    }
}
