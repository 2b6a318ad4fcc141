/*
 * Searches products and customers together and lets the user pick one for the current sale. Each
 * result is a customer-product pair in which one side may be null. When the sale is already
 * completed, the pick is passed to the SalesController property instead of being applied.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SearchController : ViewControllerBase<ISearchView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;

        public SalesController SalesController { get; set; }

        public SearchController(ISaleManager saleManager, ILookupService lookupService)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        public void SearchTextChanged()
        {
            var objects = _lookupService.SearchProductCustomers (View.SearchText);

            //order by name
            var results = objects.OrderBy (p => p.Item1 == null ? p.Item2.Name : p.Item1.Name).ToArray ();

            View.SetResults (results);
        }

        public void Close()
        {
            PopViewController ();
        }

        public void ItemSelected(Tuple<Customer, Product> item)
        {
            // For a completed sale nothing is added here; SalesController must be set before this
            // path runs, and it receives the product first and then the customer.
            if (_saleManager.Sale.IsCompleted())
            {
                PopViewController ();

                SalesController.ShowNewSaleQuestion (item.Item2, item.Item1);
                return;
            }

            if (item.Item1 != null)
            {
                _saleManager.SetCustomer(item.Item1);
            }

            if (item.Item2 != null)
            {
                _saleManager.AddProduct(item.Item2);
            }

            PopViewController ();
        }
    }
}
