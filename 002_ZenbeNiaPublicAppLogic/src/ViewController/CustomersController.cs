/*
 * Lists the synced customers sorted by name and refreshes that list whenever a sync completes
 * while the view is loaded. Picking a customer or adding one opens the single-customer editor,
 * either for that customer or for a new one.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class CustomersController : ViewControllerBase<ICustomersView>
    {
        private readonly ISyncService _syncService;

        public CustomersController(ISyncService syncService)
        {
            _syncService = syncService;
        }

        public override void ViewLoaded (object view)
        {
            base.ViewLoaded (view);

            ShowCustomers ();

            // Subscribed after the first fill and removed again in ViewClosed, so the handler only
            // redraws while this view is loaded.
            _syncService.SyncCompleted += SyncService_SyncCompleted; 
        }

        private void ShowCustomers()
        {
            var customers = _syncService.Customers.OrderBy (p => p.Name);
            View.ShowCustomers (customers.ToArray ());  
        }

        public override void ViewClosed()
        {
            base.ViewClosed();

            _syncService.SyncCompleted -= SyncService_SyncCompleted;
        }

        private void SyncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
		{
            // Re-reads and re-sorts the whole customer list rather than using anything from the
            // event args.
            UpdateUi (ShowCustomers);
		}

        public void CustomerSelected(Customer customer)
        {
            // The editor is pushed with EditingItem set to the chosen customer, while AddCustomer
            // pushes it without one.
            PushViewController<CustomerController> (c => c.EditingItem = customer);
        }

        public void AddCustomer()
        {
            PushViewController<CustomerController>();
        }
    }
}
