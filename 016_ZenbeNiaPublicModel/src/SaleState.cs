/*
 * States of a sale; only Unpaid is numbered, so the rest count up from Paid at 1.
 */
namespace ZenbeNia.Public.Model
{
    public enum SaleState
    {
        Unpaid = 0,
        Paid,
        Completed,
        PartiallyRefunded,
        Overpaid,
        Refunded,
        UncommittedMutation,
        Failed,
        Aborted,
        Cancelled,
        ExchangeToRefund
    }
}
