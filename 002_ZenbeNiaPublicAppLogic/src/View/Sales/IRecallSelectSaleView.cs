/*
 * Declares a picker that lists sales to recall, with a cancel button.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales
{
    public interface IRecallSelectSaleView : IView
    {
        IListView Sales { get; }
        IButton Cancel { get; }
    }
}
