/*
 * Progress states pending, unknown and completed, numbered from zero in declared order.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    internal enum TransactionStatus
    {
        Pending,
        Unknown,
        Completed
    }
}
