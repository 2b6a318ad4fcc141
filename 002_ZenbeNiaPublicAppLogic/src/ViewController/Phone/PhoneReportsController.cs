/*
 * Shows sales reports on the phone, running every load through the home controller's DoAsync for
 * busy state, re-login and error reporting.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Reports;
using ZenbeNia.Public.AppLogic.View.Phone;

namespace ZenbeNia.Public.AppLogic.ViewController.Phone
{
    public class PhoneReportsController : ViewControllerBase<IPhoneReportsView>
    {
        private readonly PhoneHomeController _homeController;
        private readonly IReports _reports;

        public PhoneReportsController(PhoneHomeController homeController, IReports reports)
        {
            _homeController = homeController;
            _reports = reports;
        }

        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            ReloadReports();
        }

        /// <summary>
        /// Errors are handled inside DoAsync, so nothing escapes this async void method.
        /// </summary>
        public async void ReloadReports()
        {
            await _homeController.DoAsync(LoadSalesOverview);
        }

        private async Task LoadSalesOverview()
        {
            // Cached reports are shown first, flagged true, and then replaced by the latest,
            // flagged false. If there is no cache, the first display is skipped. If fetching
            // fails, the cached view stays on screen.
            var cachedOverview = _reports.GetCachedReports();

            if (cachedOverview != null)
            {
                View.ShowReports(cachedOverview, true);
            }

            var latestReports = await _reports.GetLatestReports();

            View.ShowReports(latestReports, false);
        }
    }
}
