/*
 * Declares the first exchange step, a list of items with cancel.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Refund
{
    public interface IExchangePart1View : IView
    {
        IButton Cancel { get; }
        IListView Items { get; }
    }
}
