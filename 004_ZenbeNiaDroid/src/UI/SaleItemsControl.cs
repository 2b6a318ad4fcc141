/*
 * RecyclerView showing the items of a sale as a vertical list backed by a SaleItemsAdapter. Init
 * sets a linear layout manager, creates and attaches the adapter, re-raises the adapter's seven
 * per-item click events from this control, and adds a horizontal divider between rows. Calls for
 * adding, removing, updating or replacing sale items are handed straight to the adapter.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.SaleItems")]
    public class SaleItemsControl : ExtendedRecyclerView
    {
        private SaleItemsAdapter _adapter;

        public bool Editable
        {
            // The flag lives on the adapter, so it is usable only after Init has created it.
            get => _adapter.Editable;
            set => _adapter.Editable = value;
        }

        public event Action<SaleItem> QuantityClick;
        public event Action<SaleItem> PriceClick;
        public event Action<SaleItem> RemoveClick;
        public event Action<SaleItem> OptionsClick;
        public event Action<SaleItem> CourseClick;
        public event Action<SaleItem> NotesClick;
        public event Action<SaleItem> DiscountClick;

        public SaleItemsControl(Context context) : base(context)
        {
            Init();
        }

        public SaleItemsControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        protected SaleItemsControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            // Init runs here too, so wrapping an existing Java view also installs a new layout
            // manager, adapter and divider on it.
            Init();
        }

        private void Init()
        {
            SetLayoutManager(new LinearLayoutManager(Context));
            _adapter = new SaleItemsAdapter(Context);
            SetAdapter(_adapter);
            // Each forwarder checks for subscribers when the event fires, so handlers added to
            // this control later still receive it.
            _adapter.OptionsClick += i => OptionsClick?.Invoke(i);
            _adapter.RemoveClick += i => RemoveClick?.Invoke(i);
            _adapter.PriceClick += i => PriceClick?.Invoke(i);
            _adapter.QuantityClick += i => QuantityClick?.Invoke(i);
            _adapter.CourseClick += i => CourseClick?.Invoke(i);
            _adapter.NotesClick += i => NotesClick?.Invoke(i);
            _adapter.DiscountClick += i => DiscountClick?.Invoke(i);
            var divider = new SaleItemsDivider(Context.GetDrawable(Resource.Drawable.divider_horizontal));
            AddItemDecoration(divider);
            VerticalScrollBarEnabled = true;
        }

        public void ItemAddedToSale(SaleItem item)
        {
            _adapter.Add(item);
        }

        public void ItemRemoved(SaleItem item)
        {
            _adapter.Remove(item);
        }

        public void ItemUpdated(SaleItem item)
        {
            _adapter.NotifyItemChanged(item);
        }

        public void SetItems(SaleItem[] items)
        {
            _adapter.SetItems(items);
        }
    }
}
