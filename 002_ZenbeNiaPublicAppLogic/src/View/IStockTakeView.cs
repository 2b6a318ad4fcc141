/*
 * Describes a stock take list view with a cancel button and a ShowItem call that takes an int
 * index.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IStockTakeView : IView
    {
        IListView ListView { get; }

        IButton Cancel { get; }

        void ShowItem(int index);
    }
}
