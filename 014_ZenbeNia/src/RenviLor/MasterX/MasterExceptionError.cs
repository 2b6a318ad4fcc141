namespace RenviLor.MasterX
{
    /// <summary>
    /// Same members and order as the enum in ZenbeNia.Legacy.BusinessLogic.Master, so the integer
    /// values match.
    /// </summary>
    public enum MasterExceptionError
    {
        Unknown,
        ConnectionTimeout,
        FailedToConnect,

        WifiDisconnected,

        FirewallBlocked
    }
}
