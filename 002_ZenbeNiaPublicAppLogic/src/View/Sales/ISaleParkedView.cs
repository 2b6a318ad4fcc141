/*
 * Declares the screen shown after a sale is parked. It has receipt print and email options, an
 * HTML receipt preview that can be shown or hidden, and back and new sale buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface ISaleParkedView : IView
    {
        IButton Back { get; }
        IButton NewSale { get; }
        ICheckBox PrintReceipt { get; }
        ICheckBox EmailReceipt { get; }
        ITextBox EmailReceiptAddress { get; }

        void HideHtmlReceipt();
        void ShowHtmlReceipt(string html);
    }
}
