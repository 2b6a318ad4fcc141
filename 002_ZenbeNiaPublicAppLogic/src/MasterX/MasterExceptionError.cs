/*
 * Connection failure kinds; Unknown is 0 and so the default value.
 */
namespace ZenbeNia.Public.AppLogic.MasterX
{
    public enum MasterExceptionError
    {
        Unknown,
        ConnectionTimeout,
        FailedToConnect,
        WifiDisconnected,
        FirewallBlocked
    }
}
