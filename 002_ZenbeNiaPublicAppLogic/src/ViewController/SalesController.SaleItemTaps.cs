/*
 * Handles taps on product buttons: it opens the price editor for a product, shows its info screen,
 * or adds it to the sale.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController
    {
        private void UpdateProductPrice(Product p)
        {
            PushViewController<ChangePriceController>(vc => vc.UpdatePriceProduct = p);

        }

        private void ShowProductInfo(Product p)
        {
            PushViewController<ProductInfoController>(vc =>
            {
                vc.Product = p;
            });
        }

        /// <summary>
        /// Passes true as the third argument, while search results pass false. The returned task is
        /// not awaited.
        /// </summary>
        private void AddTappedProduct(Product p)
        {
            AddProductToSale(p, null, true);
        }
    }
}
