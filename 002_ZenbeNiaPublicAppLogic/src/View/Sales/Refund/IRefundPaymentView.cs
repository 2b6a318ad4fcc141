/*
 * Declares the screen for choosing how a refund is paid out. It has one button per method,
 * including six custom ones, the amount as text, and cancel.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Refund
{
    public interface IRefundPaymentView : IView
    {
        IButton Cancel { get; }
        IButton Cash { get; }
        IButton Eftpos { get; }
        IButton CustomerAccount { get; }
        IButton Centrapay { get; }
        IButton Custom { get; }
        IButton Custom2 { get; }
        IButton Custom3 { get; }
        IButton Custom4 { get; }
        IButton Custom5 { get; }
        IButton Custom6 { get; }
        ITextBlock Amount { get; }
    }
}
