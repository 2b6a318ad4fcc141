/*
 * Pairs a tab with the ExtendedListView that fills its page. It exposes the pair through the
 * IDynamicListViewTab interface as ITab and IListView, and SetupWith hands a recycler adapter to
 * the list view.
 */
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Droid.Views.Dynamic
{
    public class DynamicListViewTab : DynamicTab, IDynamicListViewTab
    {
        private readonly ExtendedListView _listView;
        private readonly DynamicDialogTab _tab;

        public DynamicListViewTab(DynamicDialogTab tab, ExtendedListView listView) : base(tab, listView)
        {
            _listView = listView;
            _tab = tab;
        }
        public DynamicListViewTab SetupWith<TModel, TViewHolder>(RecyclerAdaperBase<TModel, TViewHolder> adapter)
            where TViewHolder : RecyclerViewHolderBase<TModel>
        {
            _listView.SetupWith(adapter);
            // Returning the tab lets the call chain straight after AddListViewTab.
            return this;
        }
        public ExtendedListView ListViewControl => _listView;

        ITab IDynamicListViewTab.Tab => _tab;

        IListView IDynamicListViewTab.ListView => _listView;
    }
}
