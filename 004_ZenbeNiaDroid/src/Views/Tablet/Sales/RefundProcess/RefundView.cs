/*
 * Shows the refund dialog, which lists the sale's items in a vertical RecyclerView. Each item is a
 * card with a label, a tick when it is marked for refund and an editable quantity. The toolbar
 * accept button is exposed as Refund and the back button as Cancel. ShowRefundItems gives the list
 * a new adapter. On each bind the adapter copies item values into the holder and routes quantity
 * edits and card clicks back to the item. It also creates property bindings, which it removes
 * again when the holder is reused for another item.
 */
using System;
using System.Linq.Expressions;

using Android.Views;
using Android.Widget;

using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;

using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Binding;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.Views.Tablet.Sales.RefundProcess
{
    public class RefundView : DialogViewBase<IRefundView>, IRefundView
    {
        RecyclerView _refundItems;
        /// <summary>
        /// Keeps the current adapter referenced after ShowRefundItems; each call replaces it.
        /// </summary>
        RefundItemsAdapter _adapater;

        public IButton Cancel { get { return BackButton; }}
        public IButton Refund { get; private set; }
        public IButton SelectItems { get { return new ButtonPlaceholder(); } }
        public ITextBlock RefundAmountLabel { get; private set; }
        public ITextBlock RefundAmount { get; private set; }

        /// <summary>
        /// Enables or disables the list widget itself, reading and writing straight through to it.
        /// </summary>
        public bool RefundItemsEnabled
        {
            get { return _refundItems.Enabled; }
            set { _refundItems.Enabled = value; }
        }
        public override int LayoutId { get { return Resource.Layout.RefundView; } }

        public override void SetupViewInterface(View view)
        {
            _refundItems = view.FindViewById<RecyclerView>(Resource.Id.RefundItems);
            _refundItems.SetLayoutManager(new LinearLayoutManager(this.Context));
            Refund = CreateToolbarGenericAccept();
            RefundAmountLabel = View.FindViewById<ExtendedTextBlock>(Resource.Id.RefundAmountLabel);
            RefundAmount = View.FindViewById<ExtendedTextBlock>(Resource.Id.RefundAmount);
            Toolbar.SetBackgroundResource(Resource.Color.ZenbeNiaBlue);
        }

        public void ShowRefundItems(RefundItemViewModel[] items)
        {
            _adapater = new RefundItemsAdapter(items);
            _refundItems.SetAdapter(_adapater);
        }

        public class RefundItemsAdapter : RecyclerAdaperBase<RefundItemViewModel, RefundItemViewHolder>
        {
            public override int LayoutId { get { return Resource.Layout.SimpleQuantityItems; } }

            public RefundItemsAdapter(RefundItemViewModel[] items)
                : base(items)
            {
            }

            protected override void Bind(RefundItemViewHolder vh, RefundItemViewModel item)
            {
                vh.Label.Text = item.Display;
                vh.Tick.Visibility = item.Refund ? ViewStates.Visible : ViewStates.Invisible;
                // Cleared before the text is set. If setting the text raises Changed, the value is
                // then not written back into the item this holder showed before. The new handler
                // is attached only afterwards.
                vh.QuantityChanged = null;
                vh.Quantity.Text = item.Quantity;
                // From here on, each edit in the box is stored on the bound item as text.
                vh.QuantityChanged = (quantity) =>
                {
                    item.Quantity = quantity;
                };

                // The bindings to the item this holder showed before are removed first, so only
                // the item now shown updates it.
                vh.Unbind?.Invoke();
                var quantityVisible = CreateBinding(vh, item, a => a.QuantityVisible, a => a.QuantityVisible);
                // Ties the holder's TickVisible to the item's Refund flag, so the tick can follow
                // that flag after this bind. The tick was also set directly a few lines above.
                var tickVisible = CreateBinding(vh, item, a => a.TickVisible, a => a.Refund);
                vh.Unbind = () =>
                {
                    quantityVisible.UnBind();
                    tickVisible.UnBind();
                };

                // Clicking the card runs the item's command, and the view model decides what that
                // changes.
                vh.Click = () =>
                {
                    item.ClickCommand.Execute(null);
                };
            }

            /// <summary>
            /// Builds a binding between a holder property and a view model property, both given as
            /// expressions. It binds it before returning it.
            /// </summary>
            protected Binding<TViewModel, TViewHolder, TProperty> CreateBinding<TProperty, TViewHolder, TViewModel>(
                TViewHolder target, 
                TViewModel source, 
                Expression<Func<TViewHolder, TProperty>> targetProperty, 
                Expression<Func<TViewModel, TProperty>> sourceProperty)
                where TViewModel : ViewModelBase
            {
                // The binding is handed back so that it can be removed when the holder shows another
                // item.
                return new Binding<TViewModel, TViewHolder, TProperty>(target, source, targetProperty, sourceProperty).Bind();
            }

            /// <summary>
            /// Quantity box setup that is the same for every row is done once here, when the holder
            /// is created, rather than on each bind.
            /// </summary>
            protected override RefundItemViewHolder CreateViewHolder(View view)
            {
                RefundItemViewHolder vh = new RefundItemViewHolder(view);
                vh.Quantity.Label = "Quantity";
                vh.Quantity.TextBox.Gravity = GravityFlags.Center;
                vh.Quantity.KeyboardType = TextBoxKeyboard.Decimal;
                return vh;
            }
        }

        public class RefundItemViewHolder : RecyclerViewHolderBase<RefundItemViewModel>
        {
            public ImageView Tick { get; }
            public TextView Label { get; }
            public ExtendedTextBoxOutlined Quantity { get; }
            public Action Click { get; set; }
            public Action<string> QuantityChanged { get; set; }
            public Action Unbind { get; set; }

            /// <summary>
            /// Maps the quantity box's visibility to a bool for the binding made in Bind.
            /// TickVisible does the same for the tick.
            /// </summary>
            public bool QuantityVisible
            {
                get { return Quantity.GetVisibility(); }
                set { Quantity.SetVisibility(value); }
            }

            public bool TickVisible
            {
                get { return Tick.GetVisibility(); }
                set { Tick.SetVisibility(value); }
            }

            public RefundItemViewHolder(View itemView) : base(itemView)
            {
                // The card click and text Changed handlers are attached once per holder. They call
                // whichever delegates the latest bind set, and do nothing while those are null.
                itemView
                    .FindViewById<CardView>(Resource.Id.RefundItemCard)
                    .Click += (s, e) => 
                    {
                        Click?.Invoke();
                    };
                Tick = itemView.FindViewById<ImageView>(Resource.Id.RefundItemTick);
                Label = itemView.FindViewById<TextView>(Resource.Id.Label);
                Quantity = itemView.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.Quantity);
                Quantity.Changed += (s, e) => 
                {
                    QuantityChanged?.Invoke(Quantity.Text);
                };
            }
        }
    }
}
