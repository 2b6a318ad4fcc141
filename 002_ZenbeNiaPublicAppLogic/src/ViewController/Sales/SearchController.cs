/*
 * Searches products and customers as the user types and passes a chosen result back to the caller.
 * Each text change queries the lookup service for the current store, honouring the price-group
 * lookup setting, sorts the matches by name and shows at most 50. Choosing a result or its info
 * button first pops this view and then invokes the matching caller callback with the selected
 * pair.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class SearchController : ViewControllerBase<ISearchView>
    {
        private readonly ILookupService _lookupService;
        private readonly IStoreManager _storeManager;
        private readonly ISyncService _syncService;

        public SearchController(ILookupService lookupService, IViewService viewService, IMessageBox messageBox, IStoreManager storeManager, ISyncService syncService)
            : base(viewService, messageBox)
        {
            _lookupService = lookupService;
            _storeManager = storeManager;
            _syncService = syncService;
        }
        protected override void ViewLoaded()
        {
            View.SearchText.Changed += (s, e) => SearchTextChanged();
            View.CloseClicked += (s, e) => Close();
            View.ItemSelected += ItemSelected;
            View.InfoClicked += OnInfoClicked;
        }

        void SearchTextChanged()
        {
            // A result's Item1 is a customer and Item2 a product; the sort uses the customer's
            // name when one is present, otherwise the product's. Only the first 50 sorted matches
            // are shown.
            View.SetResults(_lookupService.SearchProductCustomers(View.SearchText.Text, _storeManager.CurrentStoreId, _syncService.BusinessProfile.HasSetting(BusinessSettings.EnablePriceGroupLookup)).OrderBy(p => (p.Item1 is null ? p.Item2.Name : p.Item1.Name)).Take(50).ToArray());
        }

        void Close()
        {
            PopViewController();
        }

        void ItemSelected(Tuple<Customer, Product> item)
        {
            // The view is popped before the callback runs, so whatever the callback opens appears
            // after the search is gone.
            PopViewController();
            ItemClicked?.Invoke(item);
        }

        void OnInfoClicked(Tuple<Customer, Product> item)
        {
            PopViewController();
            InfoClicked?.Invoke(item);
        }

        /// <summary>
        /// Set by the caller before showing the view; either may be null, in which case selecting
        /// only closes the search.
        /// </summary>
        public Func<Tuple<Customer, Product>, Task> ItemClicked { get; set; }
        public Action<Tuple<Customer, Product>> InfoClicked { get; set; }
    }
}
