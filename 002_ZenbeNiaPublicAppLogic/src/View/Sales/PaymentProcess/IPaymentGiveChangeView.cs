/*
 * Declares the change screen, with label and value pairs for the change and the payment it came
 * from, plus done and remove-cash-payment buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface IPaymentGiveChangeView : IView
    {
        ITextBlock Change { get; }
        ITextBlock ChangeLabel { get; }
        ITextBlock ForPaymentOf { get; }
        ITextBlock ForPaymentOfLabel { get; }
        IButton Done { get; }
        IButton RemoveCashPayment { get; }
    }
}
