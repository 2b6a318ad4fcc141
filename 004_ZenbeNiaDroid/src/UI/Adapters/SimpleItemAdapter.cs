/*
 * Supplies the shared SimpleItem layout and holder for two-text rows, leaving Bind to each
 * concrete subclass.
 */
using Android.Views;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public abstract class SimpleItemAdapter<TViewModel> : RecyclerAdaperBase<TViewModel, SimpleItemViewHolder<TViewModel>>
    {
        public SimpleItemAdapter()
        {
        }

        public SimpleItemAdapter(System.Collections.Generic.IEnumerable<TViewModel> items) : base(items)
        {
        }

        /// <summary>
        /// Every subclass shares this layout.
        /// </summary>
        public override int LayoutId => Resource.Layout.SimpleItem;

        protected override SimpleItemViewHolder<TViewModel> CreateViewHolder(View view)
        {
            return new SimpleItemViewHolder<TViewModel>(view);
        }
    }
}
