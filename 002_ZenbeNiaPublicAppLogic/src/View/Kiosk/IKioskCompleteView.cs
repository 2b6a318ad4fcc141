/*
 * Describes the kiosk order completion screen, which shows the order number and has buttons to
 * print a receipt or start a new order.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskCompleteView : IView
    {
        ITextBlock OrderNumber { get; }

        IButton PrintReceipt { get; }

        IButton NewOrder { get; }
    }
}
