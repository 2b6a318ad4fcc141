/*
 * Drives the phone home screen. While the view is open, it shows the sync service's business
 * profile, runs the sync service, and refreshes the profile after each completed sync. Child
 * controllers are created lazily and share the same services. DoAsync wraps work for those
 * children: it sets IsBusy, and on an Unauthorized ApiException it signs in again with the stored
 * credentials and retries the action once. A NotFound error during that retry path signs the user
 * out. Other errors go to HandleException.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Reports;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Phone;

namespace ZenbeNia.Public.AppLogic.ViewController.Phone
{
    public class PhoneHomeController : ViewControllerBase<IPhoneHomeView>
    {
        private readonly IPhoneUserSession _userSession;
        private readonly IReports _reports;
        private readonly ISyncService _syncService;

        public PhoneHomeController(IPhoneUserSession userSession, IReports reports, ISyncService syncService)
        {
            _userSession = userSession;
            _reports = reports;
            _syncService = syncService;
        }

        private ProductsController _productsController;
        /// <summary>
        /// Each child is created on first access and then reused. ReportsController receives this
        /// controller so that its loads run through DoAsync.
        /// </summary>
        public ProductsController ProductsController =>
            _productsController ?? (_productsController = new ProductsController(_syncService));

        private PhoneReportsController _reportsController;
        public PhoneReportsController ReportsController =>
            _reportsController ?? (_reportsController = new PhoneReportsController(this, _reports));

        private CustomersController _customersController;
        public CustomersController CustomersController =>
            _customersController ?? (_customersController = new CustomersController(_syncService));

        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            LoadBusinessProfile();
            // The handler is subscribed before Start, so a sync that finishes straight away still
            // refreshes the profile.
            _syncService.SyncCompleted += syncService_SyncCompleted;
            _syncService.Start();
        }

        public override void ViewClosed()
        {
            base.ViewClosed();

            // Unsubscribing and stopping mirror ViewLoaded, so a closed view gets no more profile
            // updates.
            _syncService.SyncCompleted -= syncService_SyncCompleted;
            _syncService.Stop();
        }

        private void syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            UpdateUi(LoadBusinessProfile);
        }

        private void LoadBusinessProfile()
        {
            View.ShowBusinessProfile(_syncService.BusinessProfile);
        }

        public void SignOut()
        {
            _userSession.Clear();
            PopViewController();
        }

        public async Task DoAsync(Func<Task> action)
        {
            try
            {
                IsBusy = true;
                await action();
            }
            catch (ApiException ex)
            {
                // IsBusy stays true through the re-login and retry, because finally runs only
                // after DoAsyncLogin returns.
                if (ex.Type == ApiErrorTypes.Unauthorized)
                    await DoAsyncLogin(action);
                else
                    HandleException("Error", ex);
            }
            catch (Exception ex)
            {
                HandleException("Error", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task DoAsyncLogin(Func<Task> action)
        {
            try
            {
                // The stored credentials are reused and then saved again together with the new
                // auth.
                var auth = await AsyncApi.Login(_userSession.Username, _userSession.Password);
                if (auth == null)
                {
                    // A null login result is reported through HandleException like any other
                    // error.
                    throw new Exception("Server returned empty result");
                }

                _userSession.Set(_userSession.Username, _userSession.Password, auth);

                // The retry runs inside DoAsyncLogin's own handlers, so a second Unauthorized goes
                // to HandleException and does not start another login.
                await action();
            }
            catch (ApiException ex)
            {
                // NotFound from either the login or the retried action clears the session and pops
                // the screen, the same as SignOut.
                if (ex.Type == ApiErrorTypes.NotFound)
                {
                    _userSession.Clear();
                    PopViewController();
                }
                else
                    HandleException("Error", ex);
            }
            catch (Exception ex)
            {
                HandleException("Error", ex);
            }
        }
    }
}
