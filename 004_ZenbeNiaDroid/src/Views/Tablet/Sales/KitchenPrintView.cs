/*
 * Shows a dialog listing kitchen print items as checkable cards so the user can pick which ones to
 * print. SetupViewInterface looks up the two print buttons and the list, and gives the list a
 * vertical linear layout. ShowItems then wraps the item view models in a KitchenPrintAdapter. Each
 * row's card flips the Checked flag of its own view model, so the selection lives in the view
 * models the caller passed in rather than in the view.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    /// <summary>
    /// Simple dialog list to print items to printer by user own choice
    /// </summary>
    public class KitchenPrintView : DialogViewBase<IKitchenPrintView>, IKitchenPrintView
    {
        public IButton Back { get { return BackButton; } }
        public IButton Print { get; private set; }
        public IButton PrintDelayed { get; private set; }
        public class KitchenPrintAdapter : RecyclerAdaperBase<KitchenPrintItemViewModel, KitchenPrintItemViewHolder>
        {
            public KitchenPrintAdapter(IEnumerable<KitchenPrintItemViewModel> items) : base(items)
            {
            }

            public override int LayoutId => Resource.Layout.kitchen_print_item;

            protected override void Bind(KitchenPrintItemViewHolder vh, KitchenPrintItemViewModel item)
            {
                vh.Card.Checked = item.Checked;
                // The delegate gets the holder's current Model when the card is tapped. It flips
                // that model's Checked flag and copies the new state onto the card, so the model
                // and the card stay in step.
                vh.Click = _ =>
                {
                    _.Checked = !_.Checked;
                    vh.Card.Checked = _.Checked;
                };
                // For a quantity of 2 and a product named Soup, the row reads "2 x Soup".
                vh.Left.Text = item.Quantity + " x " + item.ProductName;
            }

            protected override KitchenPrintItemViewHolder CreateViewHolder(View view)
            {
                return new KitchenPrintItemViewHolder(view);
            }
        }

        private RecyclerView _kitchenPrintList;

        public override int LayoutId => Resource.Layout.kitchen_print_view;

        public override void SetupViewInterface(View view)
        {
            Print = view.FindViewById<ExtendedButtonPrimary>(Resource.Id.kitchenPrintChooseDelayTimeSave);
            PrintDelayed = view.FindViewById<ExtendedButtonPrimary>(Resource.Id.kitchenPrintChooseDelayTime);
            _kitchenPrintList = view.FindViewById<RecyclerView>(Resource.Id.kitchenPrintChooseDelayList);
            _kitchenPrintList.SetLayoutManager(new LinearLayoutManager(Context));
        }

        public void ShowItems(IEnumerable<KitchenPrintItemViewModel> items)
        {
            // Does nothing if it is called before SetupViewInterface has found the RecyclerView.
            if (_kitchenPrintList == null)
                return;

            // Each call builds a new adapter, so each call replaces all earlier rows.
            var adapter = new KitchenPrintAdapter(items);
            _kitchenPrintList.SetAdapter(adapter);
        }

        public class KitchenPrintItemViewHolder : RecyclerViewHolderBase<KitchenPrintItemViewModel>
        {
            public Google.Android.Material.Card.MaterialCardView Card { get; private set; }
            public CachedImageView ProductImage { get; }
            public TextView Left { get; private set; }
            public TextView Right { get; private set; }

            public System.Action<KitchenPrintItemViewModel> Click { get; set; }

            public KitchenPrintItemViewHolder(View itemView) : base(itemView)
            {
                Card = itemView.FindViewById<Google.Android.Material.Card.MaterialCardView>(Resource.Id.kitchenPrintItemCard);
                Card.Clickable = true;
                // The card's click handler is attached only once per holder. Bind reassigns the
                // Click delegate, so a recycled holder runs the delegate from its latest Bind.
                Card.Click += (s, e) => Click?.Invoke(Model);
                // Being checkable lets the card show the Checked state that Bind and the click
                // delegate set.
                Card.Checkable = true;
                Left = itemView.FindViewById<TextView>(Resource.Id.kitchenPrintItemNameWithPrice);
                Right = itemView.FindViewById<TextView>(Resource.Id.kitchenPrintItemSecondText);
            }
        }
    }
}
