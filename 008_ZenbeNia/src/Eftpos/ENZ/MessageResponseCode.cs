/*
 * Names the outcomes of a message response, from Accepted and Declined through invalid input and
 * connection failures to terminal states; values are implicit, so Accepted is 0 and each later
 * name is one higher.
 */
namespace ZenbeNia.Eftpos.ENZ
{
    public enum MessageResponseCode
    {
        Accepted,
        Declined,
        Cancelled,
        InvalidRequest,
        InvalidAmount,
        InvalidCardDetails,
        TerminalConfigurationError,
        InvalidMerchant,               
        InvalidRefernce,
        TransactionNotFound,
        MustSupportReceiptPrinting,
        TipAmountExcessive,
        InvalidTransactionMismatchedReference,
        InvalidAccount,
        NoTransactionsAvailable,
        InvalidPassword,
        TransactionsInBatch,
        FailedConnectingToHost,
        FailedConnectingToPassThrough,
        TerminalIdle,
        TerminalBusy,
        SignatureInProgress,
        TerminalFault
    }
}
