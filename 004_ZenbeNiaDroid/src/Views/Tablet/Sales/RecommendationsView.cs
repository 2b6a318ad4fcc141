/*
 * Shows recommended products as checkable cards in a two-column grid, with an Accept button on the
 * toolbar and the base back button as Cancel. The logic layer passes an array of view models to
 * ShowRecommendations, and the nested adapter binds each one to a holder. A card click goes from
 * the holder's Click delegate to the model's ClickCommand, and then the card's checked state is
 * refreshed from the model.
 */
using System;
using System.Collections.Generic;

using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using Google.Android.Material.Card;

using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;

using View = Android.Views.View;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class RecommendationsView : DialogViewBase<IRecommendationsView>, IRecommendationsView
    {
        RecyclerView _recommendationsList;

        public override int LayoutId { get { return Resource.Layout.RecommendationsView; } }

        public IButton Accept { get; private set; }

        public IButton Cancel { get { return BackButton; } }

        /// <summary>
        /// Each call installs a fresh adapter over the given array and replaces the previous list.
        /// SetupViewInterface must have run first.
        /// </summary>
        public void ShowRecommendations(RecommendedProductViewModel[] products)
        {
            _recommendationsList.SetAdapter(new RecommendedProductAdapter(products));
        }

        public override void SetupViewInterface(View view)
        {
            _recommendationsList = view.FindViewById<RecyclerView>(Resource.Id.RecyclerGridTest);
            // Two columns: with a span count of 2, items 0 and 1 share the first row and item 2
            // starts the second.
            _recommendationsList.SetLayoutManager(new GridLayoutManager(Context, 2));

            Accept = CreateToolbarGenericAccept();
        }

        public class RecommendedProductAdapter : RecyclerAdaperBase<RecommendedProductViewModel, RecommendedProductViewHolder>
        {
            public RecommendedProductAdapter(IEnumerable<RecommendedProductViewModel> items) :
                base(items)
            {
            }

            public override int LayoutId { get { return Resource.Layout.SimpleDetailsItemList; } }

            protected override void Bind(RecommendedProductViewHolder vh, RecommendedProductViewModel item)
            {
                vh.Card.Checked = item.IsChecked;
                // Click is reassigned on every bind, so a recycled holder does not keep the
                // previous item's handler. It runs the command first and then reads IsChecked
                // back, so the card shows whatever state the command left.
                vh.Click = (a) => { a.ClickCommand.Execute(null); vh.Card.Checked = a.IsChecked; };
                vh.Title.Text = item.ProductName;

                if (item.HasPictureUrl)
                {
                    vh.ProductImage.Visibility = ViewStates.Visible;
                    vh.ProductImage.SetUrl(item.PictureUrl);
                }
                else
                {
                    // Invisible rather than Gone, so cards without a picture keep the image's
                    // space and line up with cards that have one.
                    vh.ProductImage.Visibility = ViewStates.Invisible;
                }


            }

            protected override RecommendedProductViewHolder CreateViewHolder(View view)
            {
                return new RecommendedProductViewHolder(view);
            }
        }

        public class RecommendedProductViewHolder : RecyclerViewHolderBase<RecommendedProductViewModel>
        {
            public MaterialCardView Card
            {
                get;
                private set;
            }

            public CachedImageView ProductImage
            {
                get;
            }

            public TextView Title
            {
                get;
                private set;
            }

            public System.Action<RecommendedProductViewModel> Click { get; set; }

            public RecommendedProductViewHolder(View itemView) : base(itemView)
            {
                Card = itemView.FindViewById<MaterialCardView>(Resource.Id.cardForeground);
                ProductImage = itemView.FindViewById<CachedImageView>(Resource.Id.productImage);
                // The card's click handler is attached once per holder. It forwards the holder's
                // Model to whatever Click delegate the latest bind set.
                Card.Click += (s, e) =>
                    {
                        Click?.Invoke(Model);
                    };
                Title = itemView.FindViewById<TextView>(Resource.Id.groupTitle);

            }
        }
    }
}
