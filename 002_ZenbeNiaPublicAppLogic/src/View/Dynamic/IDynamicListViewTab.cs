/*
 * Pairs a tab control with its list view, the shape returned by IDynamicTabbedView.AddListViewTab.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Dynamic
{
    public interface IDynamicListViewTab
    {
        ITab Tab { get; }
        IListView ListView { get; }
    }
}
