/*
 * Builds one selectable tile for a product: the constructor picks a plain or a picture layout, and
 * either way inflates it into this view, finds the label and count text views, writes the name and
 * price text and paints a rounded coloured background. A click on the inflated root passes two
 * click-prevention checks before raising Clicked with this button and its product.
 * UpdateButtonText re-reads the price from the pricing manager each time it runs.
 * UpdateButtonTotal shows a count badge taken from a totals map keyed by product id. The sync
 * service and the logger are static Lazy values, resolved on first use rather than when the class
 * loads.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Color = Android.Graphics.Color;
using Exception = Java.Lang.Exception;
using Resources = Android.Content.Res.Resources;
using System.Diagnostics.Tracing;

// Method Documentation:
// - Product - A property that returns the product associated with the ProductButton
// - ImagesEnabled - A property that returns whether images are enabled in the product selector
// - ProductButton Constructor - Initializes a new instance of the ProductButton class
// - Clicked Event - An event that is raised when the ProductButton is clicked
// - SetupLongClick method - Sets up a long click action for the ProductButton
// - Root_Click method - Handles the click event of the root layout of the ProductButton
// - InitWithPicture method - Initializes the ProductButton with a picture
// - SetBackground method - Sets the background color of the ProductButton
// - UpdateButtonText method - Updates the text of the ProductButton
// - UpdateButtonTotal method - Updates the total count of the product in the ProductButton

namespace ZenbeNia.Droid.UI.ProductSelector
{
    public class ProductButton : LinearLayout
    {
        RelativeLayout _root;
        TextView _productButtonText;
        TextView _productButtonCountText;
        /// <summary>
        /// True only for the picture layout; when false, UpdateButtonText draws the price line in
        /// translucent white.
        /// </summary>
        bool _hasShadow;
        readonly IPricingManager _pricingManager;
        public event Action<ProductButton, Product> Clicked;
        public Product Product { get; private set; }

        /// <summary>
        /// False while no business profile is available; otherwise true unless the profile has the
        /// setting that disables product button images.
        /// </summary>
        static bool ImagesEnabled => SyncService.Value.BusinessProfile == null ? false : ! SyncService.Value.BusinessProfile.HasSetting( BusinessSettings.DisableProductButtonImages );

        public ProductButton(Context context,IPricingManager pricingManager, ProductCategory category, Product product,LayoutInflater inflater) : base( context )
        {
            Product = product;
            _pricingManager = pricingManager;
            // Any one of these three conditions is enough to fall back to the plain, text-only
            // layout.
            if ( string.IsNullOrEmpty( product.Picture ) || ! ImagesEnabled || DeviceInfo.IsLowMemory )

            {
                Init( context, category, product,inflater );
            }
            else
            {
                InitWithPicture( context, category, product, inflater );
            }
        }

        void Init(Context context, ProductCategory category, Product product, LayoutInflater inflater)
        {
            _hasShadow = false;
            inflater.Inflate( Resource.Layout.Button_Product, this );
            _root = FindViewById<RelativeLayout>( Resource.ProductButton.root );
            _productButtonText = FindViewById<TextView>( Resource.ProductButton.Label );
            _productButtonCountText = FindViewById<TextView>( Resource.ProductButton.Count );
            UpdateButtonText();
            SetBackground( context, product, category );
            _root.Click += Root_Click;
        }



        public void SetupLongClick(Action action)
        {
            // _root is assigned only in Init, so for a picture button this returns without
            // attaching anything.
            if ( _root == null )
            {
                return;
            }

            // Each call adds a further handler, so calling this twice runs the action twice per
            // long click.
            _root.LongClick += (s, e) =>
            {
                action?.Invoke();
            };
        }

        void Root_Click(object sender, EventArgs e)
        {
            // When Prevent(false) returns true for a product with a prompt, the click is dropped
            // before the navigation check is even run.
            if (Product.HasPrompt() && DoubleClickPrevention.Prevent(false))
            {
                return;
            }

            // If the user clicked on a button during the animation we don't do anything with that click.
            if (NavigatingClickPrevention.Prevent())
                return;

            Logger.Value.Debug($"ProductButton Clicked: {Product.Name} - {Product.Id}");
            Clicked?.Invoke( this, Product );
        }
        void InitWithPicture(Context context, ProductCategory category, Product product, LayoutInflater inflater)
        {
            _hasShadow = true;
            inflater.Inflate( Resource.Layout.Button_Product_Picture, this );
            var root = FindViewById<RelativeLayout>( Resource.ProductButton.root );
            _productButtonText = FindViewById<TextView>( Resource.ProductButton.Label );
            _productButtonCountText = FindViewById<TextView>( Resource.ProductButton.Count );
            var cachedImage = FindViewById<CachedImageView>( Resource.ProductButton.Picture );
            UpdateButtonText();
            SetBackground( context, product, category );

            cachedImage.CollapseNoImage = true;
            cachedImage.CollapseWhileLoading = true;

            // Tablets request the large resize of the picture and phones the small one.
            cachedImage.SetUrl( product.GetPictureResize( DeviceInfo.Tablet ? PictureSize.Large : PictureSize.Small ) );

            root.Click += Root_Click;
        }

        void SetBackground(Context context, Product product, ProductCategory category)
        {
            var border = new GradientDrawable();

            // The product's own colour takes precedence, and the category colour is used only when
            // the product has none.
            if (product.Color != null)
            {
                border.SetColor((int)new Color((product).ColorR(), (product).ColorG(), (product).ColorB()));
            }
            else
            {
                border.SetColor((int)new Color((category).ColorR(), (category).ColorG(), (category).ColorB()));
            }


            // Sets a 4dp corner radius in pixels, so a density of 2.0 gives 8px.
            border.SetCornerRadius( ( int )( context.Resources.DisplayMetrics.Density * 4 ) );
            Background = border;
        }

        static System.Lazy<ILogger> Logger = new System.Lazy<ILogger>( () => LogManager.Get<ToolbarMenuItemButton>() );
        static System.Lazy<ISyncService> SyncService = new System.Lazy<ISyncService>( ()=> IoC.Resolve<ISyncService>() );

        internal void UpdateButtonText()
        {
            // The price from the pricing manager may differ from Product.Retail, and that
            // difference decides whether the label shows a struck-through retail price.
            var productPrice = _pricingManager.GetPrice( Product );

            SpannableString spanString;

            // Only when both the price and the retail value are zero does the label show the bare
            // name with no price line.
            if (productPrice != decimal.Zero || Product.Retail != decimal.Zero)
            {
                var name = Product.Name;
                var nl = System.Environment.NewLine;
                var text = name + nl;
                var price = "";
                int? strikeThroughIndex = null;
                if (productPrice != Product.Retail )
                {
                    price = Finance.Format( productPrice ) + " " + Finance.FormatWithoutCurrency( Product.Retail );
                    // Points at the first character of the retail amount, just after the space.
                    // For example, name "Tea" (3), newline "\n" (1) and a formatted price "$4.00"
                    // (5) give 3+1+5+1 = 10.
                    strikeThroughIndex = name.Length + nl.Length + Finance.Format( productPrice ).Length+ 1;
                }
                else
                {
                    price = Finance.Format( productPrice );
                }

                    
                text += price;

                // The name from 0 to name.Length is made bold, and everything after the newline is
                // shown at 90% size.
                spanString = new SpannableString( text );

                // Stylize the name
                spanString.SetSpan( new StyleSpan( TypefaceStyle.Bold ), 0, name.Length, SpanTypes.ExclusiveExclusive );

                // And the price.
                spanString.SetSpan( new RelativeSizeSpan( 0.9f ), name.Length + nl.Length, text.Length, SpanTypes.ExclusiveExclusive );
                
                // Only the retail amount is struck through; the current price before it stays
                // unmarked.
                if (strikeThroughIndex != null)
                {
                    spanString.SetSpan( new StrikethroughSpan(), strikeThroughIndex!.Value, text.Length, SpanTypes.ExclusiveExclusive );
                }
                // Plain buttons show the price line at alpha 200 white, while picture buttons keep
                // the layout's default text colour.
                if (!_hasShadow)
                {
                    spanString.SetSpan(new ForegroundColorSpan( Color.Argb(200,255,255,255) ), name.Length + nl.Length, text.Length, SpanTypes.ExclusiveExclusive );
                }

                _productButtonText.TextFormatted = spanString;
            }
            else
            {
                // Name only, in bold; no size or colour spans are applied.
                var name = Product.Name;
                var text = name;
                spanString = new SpannableString( text );
                spanString.SetSpan( new StyleSpan( TypefaceStyle.Bold ), 0, name.Length, SpanTypes.ExclusiveExclusive );

                _productButtonText.TextFormatted = spanString;

            }
        }

        internal void UpdateButtonTotal(Dictionary<int, decimal> totals)
        {
            // Products missing from the map keep whatever count text and visibility they already
            // had.
            if ( ! totals.ContainsKey( Product.Id ) )
            {
                return;
            }

            var theTotal = totals[ Product.Id ];

            _productButtonCountText.Text = totals[ Product.Id ].ToStringTrimTrailingZerosV2();
            // A total of zero hides the badge entirely; any other value leaves it visible.
            _productButtonCountText.Visibility = theTotal == decimal.Zero ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
