/*
 * Lists stock-take rows in a scanning dialog and lets the user type a counted level for each
 * product. The adapter binds each row to a StockTakeViewModel and writes edits straight back into
 * it through the holder's StockLevelChanged callback. ShowItem scrolls to a row and then selects
 * and focuses its level box once it is laid out.
 */
using System;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.Views
{
    internal class StockTakeView : ScanningDialogViewBase<IStockTakeView>, IStockTakeView
    {
        private ExtendedListView _listView;

        public IListView ListView => _listView;

        public override int LayoutId => Resource.Layout.StockTakeView;

        public IButton Cancel => BackButton;

        public override void SetupViewInterface(View view)
        {
            this._listView = view.FindViewById<ExtendedListView>(Resource.Id.stockListView).SetupWith<StockTakeViewModel, StockCheckViewHolder>(new StockCheckAdapter());
        }

        public void ShowItem(int index)
        {
            // The first 100 ms delay lets the list settle before scrolling; the second, nested one
            // waits for the row at the new position to be laid out.
            _listView.PostDelayed(() =>
            {
                this._listView.ShowItem(index);
                _listView.PostDelayed(() =>
                {
                    // No holder exists if the row is still not laid out after the delays; the row
                    // is then shown without focus.
                    if (!(this._listView.FindViewHolderForAdapterPosition(index) is StockCheckViewHolder view))
                        return;
                    view.StockLevel.SelectAll();
                    view.StockLevel.RequestFocus();
                }, 100);
            }, 100);
        }
    }

    public class StockCheckAdapter : RecyclerAdaperBase<StockTakeViewModel, StockCheckViewHolder>
    {
        public override int LayoutId => Resource.Layout.StockCheckRow;

        protected override void Bind(StockCheckViewHolder vh, StockTakeViewModel item)
        {
            vh.Barcode.Text = item.Barcode;
            vh.ProductName.Text = item.ProductName;
            // Holders are recycled, so the old callback is cleared first; otherwise setting Text
            // below would fire TextChanged and write this item's level into the previous item.
            vh.StockLevelChanged = null;
            vh.StockLevel.Text = item.StockLevel;
            // Attached only after the text is set, so binding never writes a value back, and later
            // edits go into this item only.
            vh.StockLevelChanged = (t) => { item.StockLevel = t; };
        }

        protected override StockCheckViewHolder CreateViewHolder(View view) => new StockCheckViewHolder(view);
    }

    public class StockCheckViewHolder : RecyclerViewHolderBase<StockTakeViewModel>
    {
        public Action<string> StockLevelChanged { get; set; }

        public TextView Barcode { get; }
        public TextView ProductName { get; }
        public EditText StockLevel { get; }
        public Google.Android.Material.Card.MaterialCardView CardView { get; }

        public StockCheckViewHolder(View itemView) : base(itemView)
        {
            Barcode = itemView.FindViewById<TextView>(Resource.Id.stockItemBarcode);
            ProductName = itemView.FindViewById<TextView>(Resource.Id.stockItemProductName);
            StockLevel = itemView.FindViewById<EditText>(Resource.Id.stockItemLevel);
            // Subscribed once per holder; StockLevelChanged is swapped on each bind so recycled
            // holders reach the current item.
            StockLevel.TextChanged += StockLevel_TextChanged;
            CardView = itemView.FindViewById<Google.Android.Material.Card.MaterialCardView>(Resource.Id.stockItemCard);
            // Tapping anywhere on the card selects all of the level text and focuses it, so typing
            // replaces the old count.
            CardView.Click += (s, e) => { StockLevel.SelectAll(); StockLevel.RequestFocus(); };
        }

        private void StockLevel_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            StockLevelChanged?.Invoke(StockLevel.Text);
        }
    }
}
