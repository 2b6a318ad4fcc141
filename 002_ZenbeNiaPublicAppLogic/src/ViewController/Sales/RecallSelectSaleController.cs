/*
 * Shows a list of sales set by the opener and lets the user pick one. Callers set Sales, and
 * sometimes Title and SaleSelected, inside the PushViewController init lambda before the view
 * loads. When SaleSelected is set, the chosen sale goes to that callback. Otherwise this screen
 * recalls the sale itself through the sale manager.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.SaleManager;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class RecallSelectSaleController : ViewControllerBase<IRecallSelectSaleView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        public RecallSelectSaleController(ISaleManager saleManager, IViewService viewService, IMessageBox messageBox, ILookupService lookupService) : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        public string Title { get; internal set; } = "Select Sale";
        public Sale[] Sales { get; set; }

        public Action<Sale> SaleSelected { get; set; }

        protected override void ViewLoaded()
        {
            View.Sales.Items = (Sales ?? Array.Empty<Sale>())
                .Select(s => new RecallSaleViewModel(_lookupService, s, SelectSale));
            View.Title = Title;
            View.Cancel.Clicked += (s, e) => PopViewController();
        }

        /// <summary>
        /// With a callback, this screen pops itself first and then calls it, so the callback can
        /// refresh the screen underneath. Without one, the sale is set as recalled and navigation
        /// returns to SalesController, skipping any screens between.
        /// </summary>
        private void SelectSale(RecallSaleViewModel sale)
        {
            if(SaleSelected != null)
            {
                PopViewController();
                SaleSelected?.Invoke(sale.Sale);
                return;
            }

            _saleManager.SetRecallSale(sale.Sale);
            PopToViewController<SalesController>();
        }
    }
}
