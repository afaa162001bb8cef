/*
 * Customer identifier pair, implemented by WebServiceParameter and read through this interface.
 */
namespace GlobaleDefinitionen.WebService
{
    public interface IWebServiceParameter
    {
        string KundenGln { get; set; }
        string KundenNr { get; set; }

    }
}
