/*
 * Declares the item split screen. It lists items with left and right totals and has buttons to
 * show or hide paid items, accept and cancel.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess
{
    public interface IItemSplitView : IView
    {
        IListView Items { get; }
        IButton Accept { get; }
        IButton ShowPaid { get; }
        IButton HidePaid { get; }
        IButton Cancel { get; }
        ITextBlock ItemsTotalLeft { get; }
        ITextBlock ItemsTotalRight { get; }
    }

}
