/*
 * Declares the second exchange step: a search box, its results list and cancel.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Refund
{
    public interface IExchangePart2View : IView
    {
        IButton Cancel { get; }
        ITextBox Search { get; }
        IListView Results { get; }
    }
}
