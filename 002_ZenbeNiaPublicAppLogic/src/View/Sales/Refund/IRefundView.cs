/*
 * Declares the refund screen, with amount text and label, buttons to refund, select items or
 * cancel, and a flag that enables the item list.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Public.AppLogic.View.Sales.Refund
{
    public interface IRefundView : IView
    {
        IButton Cancel { get; }
        IButton Refund { get; }
        IButton SelectItems { get; }
        ITextBlock RefundAmountLabel { get; }
        ITextBlock RefundAmount { get; }
        bool RefundItemsEnabled { get; set; }
        void ShowRefundItems(RefundItemViewModel[] items);
    }
}
