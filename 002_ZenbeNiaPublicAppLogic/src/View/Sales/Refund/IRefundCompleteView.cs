/*
 * Declares the refund confirmation, showing the refunded amount and its label, a print receipt
 * option and OK.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Refund
{
    public interface IRefundCompleteView : IView
    {
        IButton Ok { get; }
        ICheckBox PrintReceipt { get; }
        ITextBlock AmountRefunded { get; }
        ITextBlock AmountRefundedLabel { get; }
    }
}
