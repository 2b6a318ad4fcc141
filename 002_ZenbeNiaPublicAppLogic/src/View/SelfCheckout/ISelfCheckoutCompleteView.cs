/*
 * Exposes the title, subtitle, print-receipt and new-transaction controls of a completed
 * self-checkout screen.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.SelfCheckout
{
    public interface ISelfCheckoutCompleteView : IView
    {
        ITextBlock TitleTextBlock { get; }

        ITextBlock SubTitleTextBlock { get; }

        IButton PrintReceipt { get; }

        IButton NewTransaction { get; }
    }
}
