/*
 * Lists queued sync items, and each row shows the item's type on the left and its error on the
 * right. DisplayItems builds a new adapter around the array and a callback. A row click goes
 * through that callback to RaiseClicked, which raises ItemClicked with the item.
 */
using System;

using AndroidX.RecyclerView.Widget;

using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;

using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class SyncQueueView : DialogViewBase<ISyncQueueView>, ISyncQueueView
    {
        ExtendedListView _list;

        public IButton Cancel => BackButton;

        public override int LayoutId => Resource.Layout.SyncQueueView;

        public event Action<SyncItem> ItemClicked;

        public void DisplayItems(SyncItem[] items)
        {
            // Both the layout manager and the adapter are replaced on every call, so each call
            // rebuilds the list from the given array.
            _list.SetLayoutManager(new LinearLayoutManager(Context));
            _list.SetAdapter(new SyncItemAdaptor(items, RaiseClicked));
        }

        public override void SetupViewInterface(AView view)
        {
            _list = view.FindViewById<ExtendedListView>(Resource.Id.SyncQueueViewList);
        }

        void RaiseClicked(SyncItem item)
        {
            ItemClicked?.Invoke(item);
        }

        public class SyncItemAdaptor : SimpleItemAdapter<SyncItem>
        {
            readonly Action<SyncItem> _raiseClicked;

            public SyncItemAdaptor(SyncItem[] items, Action<SyncItem> raiseClicked) : base(items)
            {
                _raiseClicked = raiseClicked;
            }

            protected override void Bind(SimpleItemViewHolder<SyncItem> vh, SyncItem item)
            {
                vh.LeftText = item.FriendlyType;
                vh.RightText = item.Error;
                // Clicked is reassigned per bind, so a reused row reports the item it now shows
                // rather than an earlier one.
                vh.Clicked = () => _raiseClicked?.Invoke(item);
                vh.Clickable = true;
            }
        }
    }
}
