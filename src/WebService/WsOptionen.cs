/*
 * Option keys with explicitly assigned numbers, which stay fixed when members are reordered.
 */
namespace GlobaleDefinitionen.WebService
{
    public enum WsOptionen
    {
        LanvoroBasisUrl = 10,
        LanvoroAccessKey = 20,
        LanvoroSecretKey = 21
    }
}
