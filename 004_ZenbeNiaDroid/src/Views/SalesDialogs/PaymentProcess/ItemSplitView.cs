/*
 * Shows the items of a sale as a recycler list with left and right totals, an accept button, and
 * toolbar menu items to show or hide paid items. ItemSplitAdapter creates ItemSplitViewHolder
 * rows. Each time it binds a row, it ties the holder's properties to an ItemSplitItemViewModel and
 * routes the two tap areas to that item's RaiseClicked and RaisePayingForClicked. Cancel reuses
 * the base BackButton.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.ItemSplitView")]
    class ItemSplitView : DialogViewBase<IItemSplitView>, IItemSplitView
    {
        public override int LayoutId => Resource.Layout.view_item_split;

        public IButton Accept { get; private set; }

        public IButton ShowPaid { get; private set; }

        public IButton HidePaid { get; private set; }

        public IButton Cancel => BackButton;

        public ITextBlock ItemsTotalLeft { get; private set; }

        public ITextBlock ItemsTotalRight { get; private set; }

        public IListView Items { get; private set; }

        public override void SetupViewInterface(AView view)
        {
            Accept = view.FindViewById<ExtendedButton>(Resource.Id.addPaymentOk);
            ItemsTotalLeft = view.FindViewById<ExtendedTextBlock>(Resource.Id.item_split_total_left);
            ItemsTotalRight = view.FindViewById<ExtendedTextBlock>(Resource.Id.item_split_total_right);
            // The list is paired with ItemSplitAdapter, typed to the item view model and its
            // holder, and exposed as IListView.
            Items = view.FindViewById<ExtendedListView>(Resource.Id.item_split_items).SetupWith<ItemSplitItemViewModel, ItemSplitViewHolder>(new ItemSplitAdapter());

            // The menu is inflated before the two menu buttons are built, so the hide_paid_down
            // and show_paid_down item ids already exist in the toolbar when those buttons are made
            // from them.
            Toolbar.InflateMenu(Resource.Menu.split_items_options);
            HidePaid = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.hide_paid_down);
            ShowPaid = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.show_paid_down);
        }

        /// <summary>
        /// Holds the views of one row. Each property reads or writes a child view directly, so the
        /// holder keeps no state of its own besides the two click callbacks.
        /// </summary>
        public class ItemSplitViewHolder : RecyclerViewHolderBase<ItemSplitItemViewModel>
        {
            private TextView _itemText;
            private TextView _itemOptionsText;
            private ImageView _itemTick;
            private TextView _itemPayingFor;
            private TextView _itemPaid;
            private global::AndroidX.CardView.Widget.CardView _optionItemRight;

            public string Label
            {
                get => _itemText.Text;
                private set => _itemText.Text = value;
            }

            public string Options
            {
                get => _itemOptionsText.Text;
                private set => _itemOptionsText.Text = value;
            }
            
            /// <summary>
            /// Visibility flags map true to Visible and false to Gone, so a hidden part takes no
            /// space in the row. The getter reports true only for Visible, so a view set to
            /// Invisible elsewhere reads as false.
            /// </summary>
            public bool OptionsVisible
            {
                get => _itemOptionsText.Visibility == ViewStates.Visible;
                private set => _itemOptionsText.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }
            
            public bool PayingForButonVisible
            {
                get => _optionItemRight.Visibility == ViewStates.Visible;
                private set => _optionItemRight.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }

            public string PayingForText
            {
                get => _itemPayingFor.Text;
                private set => _itemPayingFor.Text = value;
            }

            public bool IsChecked
            {
                get => _itemTick.Visibility == ViewStates.Visible;
                private set => _itemTick.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }

            public string PaidForText
            {
                get => _itemPaid.Text;
                private set => _itemPaid.Text = value;
            }

            public bool PaidForTextVisible
            {
                get => _itemPaid.Visibility == ViewStates.Visible;
                private set => _itemPaid.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
            }

            /// <summary>
            /// Reassigned on every bind. The click handlers wired in the constructor read these
            /// callbacks at tap time, so a recycled holder calls back to the item it currently
            /// shows.
            /// </summary>
            public Action LeftClicked { get; set; }

            public Action RightClicked { get; set; }

            public ItemSplitViewHolder(AView itemView) : base(itemView)
            {
                _itemText = itemView.FindViewById<TextView>(Resource.Id.item_split_item_label);
                _itemOptionsText = itemView.FindViewById<TextView>(Resource.Id.item_split_item_options);
                _itemTick = itemView.FindViewById<ImageView>(Resource.Id.item_split_item_tick);
                // The tick and the right-hand card both take the theme colour as a tint list.
                _itemTick.ImageTintList = UiExtensions.GetThemeColor().ToColorStateList();
                _itemPayingFor = itemView.FindViewById<TextView>(Resource.Id.payingForText);
                _itemPaid = itemView.FindViewById<TextView>(Resource.Id.paidForText);
                _optionItemRight = itemView.FindViewById<global::AndroidX.CardView.Widget.CardView>(Resource.Id.item_split_item_options_right);
                _optionItemRight.CardBackgroundColor = UiExtensions.GetThemeColor().ToColorStateList();
                // Click events are subscribed once here and invoke the callbacks through ?., so a
                // tap before the first bind does nothing.
                _optionItemRight.Click += (s, e) => RightClicked?.Invoke();
                itemView.FindViewById<LinearLayout>(Resource.Id.item_split_item_options_left).Click += (s, e) => LeftClicked?.Invoke();
            }
        }

        public class ItemSplitAdapter : RecyclerAdaperBase<ItemSplitItemViewModel, ItemSplitViewHolder>
        {
            public override int LayoutId => Resource.Layout.view_item_split_item;

            /// <summary>
            /// Links eight holder properties to the view model properties of the same names through
            /// CreateBinding. It then replaces both click callbacks, so taps reach this item rather
            /// than an item the holder showed earlier.
            /// </summary>
            protected override void Bind(ItemSplitViewHolder vh, ItemSplitItemViewModel item)
            {
                CreateBinding<string>(vh, item, v => v.Label, i => i.Label);
                CreateBinding<string>(vh, item, v => v.Options, i => i.Options);
                CreateBinding<bool>(vh, item, v => v.OptionsVisible, i => i.OptionsVisible);
                CreateBinding<bool>(vh, item, v => v.IsChecked, i => i.IsChecked);
                CreateBinding<string>(vh, item, v => v.PayingForText, i => i.PayingForText);
                CreateBinding<bool>(vh, item, v => v.PayingForButonVisible, i => i.PayingForButonVisible);
                CreateBinding<string>(vh, item, v => v.PaidForText, i => i.PaidForText);
                CreateBinding<bool>(vh, item, v => v.PaidForTextVisible, i => i.PaidForTextVisible);

                vh.LeftClicked = item.RaiseClicked;
                vh.RightClicked = item.RaisePayingForClicked;
            }

            protected override ItemSplitViewHolder CreateViewHolder(AView view)
            {
                return new ItemSplitViewHolder(view);
            }
        }
    }
}
