/*
 * Declares the screen shown after a payment. It has labelled paid, total, remaining and cash-out
 * figures, receipt print and email options, and buttons to complete, continue, add a payment or go
 * back.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface IPaymentReceivedView : IView
    {
        IButton Complete { get; }
        IButton Continue { get; }
        IButton NewPayment { get; }
        IButton Back { get; }
        ICheckBox EnableEmailReceipt { get; }
        ITextBox EmailReceiptAddress { get; }
        ILabelTextBlock CashOut { get; }
        ILabelTextBlock Paid { get; }
        ILabelTextBlock Total { get; }
        ILabelTextBlock Remaining { get; }
        ICheckBox PrintReceipt { get; }
        /// <summary>
        /// These show and hide the HTML receipt preview, as in the parked sale screen.
        /// </summary>
        void ShowHtmlReceipt(string html);
        void HideHtmlReceipt();
    }
}
