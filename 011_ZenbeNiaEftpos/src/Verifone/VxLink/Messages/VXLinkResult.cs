/*
 * Results a VXLink exchange can report, from approvals and settlement to host, system and busy
 * errors.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public enum VXLinkResult
    {
        Approved,
        ApprovedWithSig,
        TransactionCancelled,
        Declined,
        SettledOK,
        HostUnavailable,
        SystemError,
        TxInProgress,
        Busy
    }
}
