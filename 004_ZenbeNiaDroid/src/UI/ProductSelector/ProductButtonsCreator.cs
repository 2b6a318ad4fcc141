/*
 * Picks the column count for a set of product buttons and chooses between a scrolling container
 * with fixed-height rows and a container that fills the screen height, then adds the buttons to
 * the chosen container.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.ProductSelector;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.UI.ProductSelector
{
    internal static class ProductButtonsCreator
    {
        public static IProductButtons Create( Context Context, ProductCategory category, Product[] products, IPricingManager pricingManager, ZenbeNia.Public.AppLogic.Controls.ProductButtonContextMenuItem[] contextMenuItems)
        {
            var settings = new Settings();
            // A positive override replaces the default of 4 columns on tablets and 3 on phones.
            var columnsOverride = settings.ColumnsOverride;
            var density = Context.Resources.DisplayMetrics.Density;
            var pHeight = Context.Resources.DisplayMetrics.HeightPixels;
            int spacing = (int)(density * 2); // 2dp spacing around each ProductButton
            int productButtonHeight = (int)(density * 80); // 80dp is the minimum height
            var columns = DeviceInfo.Tablet ? 4 : 3;
            if ( columnsOverride > 0 )
            {
                columns = columnsOverride;
            }

            var cols = 1;
            
            // One product gives 1 column and 2–7 products give 2. Larger sets use ceil(sqrt(n)),
            // so 10 products give ceil(3.16) = 4, which is then capped to 3 on a phone. An empty
            // array falls into the two-column branch.
            if ( products.Length == 1)
            {
                cols = 1; // only one cell in the grid (“1x1 cell products grid”)
            }
            else if ( products.Length <= 7 )
            {
                cols = 2; // we have two columns (“2x2 cell products grid”)
            }
            else
            {
                cols = ( int )System.Math.Ceiling( System.Math.Sqrt( products.Length ) ); 
            }

            if (cols > columns)
            {
                cols = columns;
            }

            var rows = ( int )System.Math.Ceiling( products.Length / ( float )cols );

            // Max guards against zero rows. For example, at 1920px height and density 2, 20
            // products on a phone give 3 columns and 7 rows, so ideal = 274. That is at least 160,
            // the 80dp minimum, so the filling container is used.
            var ideal = pHeight / System.Math.Max( rows, 1 );
            if ( ideal < productButtonHeight )
            {
                return new ProductButtonsScroll( Context, spacing, productButtonHeight).AddItems(products, category, cols, pricingManager, contextMenuItems );
            }
            
            return new ProductButtonsFill( Context, spacing ).AddItems(products, category, cols, pricingManager, contextMenuItems );
        }

    }
}
