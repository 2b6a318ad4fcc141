/*
 * Shows every synced product sorted by name and rebuilds that list after each completed sync while
 * the view is loaded.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class ProductsController : ViewControllerBase<IProductsView>
    {
        private readonly ISyncService _syncService;

        public ProductsController(ISyncService syncService)
        {
            _syncService = syncService;
        }


        public override void ViewLoaded (object view)
        {
            base.ViewLoaded (view);

            ShowProducts ();
                
            // Paired with the removal in ViewClosed so the sync service stops calling into this
            // controller once its view has closed.
            _syncService.SyncCompleted += SyncService_SyncCompleted; 
        }

		private void ShowProducts()
		{
			var products = _syncService.GetAllProducts().OrderBy (p => p.Name);
            View.ShowProducts (products.ToArray ());  
		}

        public override void ViewClosed()
        {
            base.ViewClosed();

            _syncService.SyncCompleted -= SyncService_SyncCompleted;
        }

		private void SyncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
		{
            // Rebuilds from GetAllProducts instead of using the event args.
            UpdateUi (ShowProducts);
		}
    }
}
