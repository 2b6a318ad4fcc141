/*
 * Transaction kinds whose underlying int values are the character codes 'P', 'C' and 'R'.
 */
namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    public enum TransactionTypes
    {
        Purchase = 'P',
        CashOut = 'C',
        Refund = 'R'
    }
}
