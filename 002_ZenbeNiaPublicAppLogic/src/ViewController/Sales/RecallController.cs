/*
 * Drives the screen for bringing a previous sale back into the sale manager. The user can recall
 * one by ID, by date range, from the recent or parked lists, from a customer's recent sales, or
 * through a delayed free-text search. Most paths end in SetRecalledSale, which gives the sale to
 * the sale manager, closes this screen and then calls Recalled. A sale clicked in a list is first
 * fetched again by its ID through UpdateAndRecall and RecallIdStrict. When a lookup returns
 * several sales, RecallSelectSaleController is opened instead. The chosen mode and the register
 * checkboxes are read from settings when the view loads and saved back when it closes.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.UserSession;
using System;
using System.Linq;
using ZenbeNia.Public.Model.Service;
using System.Threading.Tasks;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Sync;
using System.Timers;
using ZenbeNia.Public.AppLogic.Stores;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class RecallController : ViewControllerBase<IRecallView>
    {
        /// <summary>
        /// Keys for the saved mode and the two "Limit to this register" checkboxes. They are read
        /// in ViewLoaded and written in ViewClosed.
        /// </summary>
        private const string RecallModeSettingsKey = "RecallMode", RecallRecentRegisterSettingsKey = "RecallRecentRegister", RecallParkedRegisterSettingsKey = "RecallParkedRegister";
        private readonly ISettings _settings;
        private readonly ISaleManager _saleManager;
        private readonly IMessageBox _messageBox;
        private readonly ISystemSettings _systemSettings;
        private readonly ISyncService _syncService;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IStoreManager _storeManager;

        /// <summary>
        /// Cache of all parked sales from the API. Null means they have not been loaded yet, so
        /// RefreshParked starts a load. Nothing in this class clears the cache, so later toggles of
        /// the checkbox reuse the first result.
        /// </summary>
        private Model.Sale[] _allParked = null;
        /// <summary>
        /// Cache of all completed sales from the API, used the same way as _allParked by
        /// RefreshRecent.
        /// </summary>
        private Model.Sale[] _allRecent = null;
        /// <summary>
        /// Delay timer for the search box. It is non-null only while a search is waiting to run.
        /// </summary>
        private Timer _searchTimer;
        /// <summary>
        /// The text last sent to PerformSearch, so the same text is not searched twice. It is reset
        /// to null when the box is emptied, so retyping the same text searches again.
        /// </summary>
        private string _lastSearch;

        public RecallController(
            ISettings settings,
            ISaleManager saleManager,
            IMessageBox messageBox,
            ISystemSettings systemSettings,
            ISyncService syncService,
            IViewService viewService,
            IApiFunctionsAsync apiFunctionsAsync,
            IUserSession userSession,
            ILookupService lookupService,
            IDeviceInfo deviceInfo,
            IStoreManager storeManager)
            : base(viewService, messageBox)
        {
            _settings = settings;
            _saleManager = saleManager;
            _messageBox = messageBox;
            _systemSettings = systemSettings;
            _syncService = syncService;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
            _lookupService = lookupService;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
        }

        protected override void ViewLoaded()
        {
            // In PinPad mode the screen is used for refunds, so it gets a different title.
            if (_systemSettings.Mode == AppLogic.Settings.SalesMode.PinPad)
                View.Title = "Refund";
            else
                View.Title = _deviceInfo.IsTablet ? "Recall Sale" : "Recall";

            View.Cancel.Clicked += (s, e) => Cancel();

            // actions
            View.RecallId.Text = "";
            View.RecallId.Label = "Sale ID";
            View.RecallId.KeyboardType = TextBoxKeyboard.Integer;
            View.RecallId.Changed += (s, e) => RecallButtonLogic();

            View.RecallIdAccept.Text = "Recall";
            // These handlers are async lambdas on events, so nothing awaits them. Errors are left
            // to the RunAsyncUiTaskAsync wrappers inside each method.
            View.RecallIdAccept.Clicked += async (s, e) => await RecallId();

            View.RecallDateAccept.Text = "Find Sales";
            View.RecallDateAccept.Clicked += async (s, e) => await RecallDate();
            View.RecallDateLimitToStore.Checked = true;
            View.RecallDateLimitToStore.Text = "Limit to current store";
            // The checkbox is shown only when the sync service knows at least one store.
            // RecallDate ignores the checkbox when it is hidden.
            View.RecallDateLimitToStore.Visible = _syncService.Stores.Length > 0;

            // Rounds the current time down to a quarter hour, then starts 15 minutes earlier with
            // a 30-minute window. For example, at 14:37 the minutes become 37 / 15 * 15 = 30, so
            // the time is 14:30. That gives From 14:15 and To 14:45.
            DateTime initialTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute / 15 * 15, 0);
            initialTime = initialTime.AddMinutes(-15);

            View.FromDateTime = initialTime;
            View.ToDateTime = initialTime.AddMinutes(30);

            View.CustomerFilter.Text = "";
            View.CustomerFilter.Label = "Search";
            View.CustomerFilter.KeyboardType = TextBoxKeyboard.Qwerty;
            View.CustomerFilter.Changed += (s, e) => LoadCustomers();

            // A stored value of 0, which is also the default passed to GetInt, falls back to
            // Parked in PinPad mode and to Date otherwise. Any other stored value is cast straight
            // to RecallViewMode.
            View.Mode = _settings.GetInt(RecallModeSettingsKey, 0) == 0
                ? _systemSettings.Mode == AppLogic.Settings.SalesMode.PinPad ? RecallViewMode.Parked : RecallViewMode.Date
                : (RecallViewMode)_settings.GetInt(RecallModeSettingsKey, 0);

            View.ModeChanged += (s, e) => UpdateModeTabs();

            View.LastSale.Text = "Last Sale";
            View.LastSale.Clicked += async (s, e) => await LastSale();
            // Both quick buttons are shown only when their local list is non-empty. LastSale and
            // LastParked call Last(), which needs at least one element.
            View.LastSale.Visible = _saleManager.RecentSales.Length > 0;

            View.LastParked.Text = "Last Parked";
            View.LastParked.Clicked += async (s, e) => await LastParked();
            View.LastParked.Visible = _saleManager.RecentParkedSales.Length > 0;

            View.RecentLimitToRegister.Text = View.ParkedLimitToRegister.Text = "Limit to this register";
            // Both checkboxes default to checked when nothing has been saved.
            View.RecentLimitToRegister.Checked = _settings.GetBool(RecallRecentRegisterSettingsKey, true);
            View.RecentLimitToRegister.CheckedChanged += (s, e) => RefreshRecent();
            View.ParkedLimitToRegister.Checked = _settings.GetBool(RecallParkedRegisterSettingsKey, true);
            View.ParkedLimitToRegister.CheckedChanged += (s, e) => RefreshParked();

            View.Search.Hint = "Search for product or customer";
            // Every keystroke restarts the delay, so a search runs only after typing pauses.
            View.Search.Changed += (s, e) => RestartSearch();
            View.SearchResults.Visible = false;
            View.SearchResultsMessage.Visible = false;
            View.SearchProgress.Visible = false;
        }

        /// <summary>
        /// Cancels any pending search, then starts a new 600 ms timer. Clearing the box hides the
        /// results at once and resets _lastSearch, so no request is sent.
        /// </summary>
        private void RestartSearch()
        {
            StopSearch();

            if (string.IsNullOrEmpty(View.Search.Text))
            {
                View.SearchResults.Visible = false;
                _lastSearch = null;
                return;
            }

            if (_searchTimer == null)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread. That is why the
                // handler goes through UpdateUi before it touches the view.
                _searchTimer = new Timer(600);
                _searchTimer.Elapsed += _searchTimer_Elapsed;
                _searchTimer.Start();
            }
        }

        /// <summary>
        /// Stops the timer first so each restart produces at most one search. It reads the box on
        /// the UI thread, then runs the request with Task.Run so the UI is not blocked.
        /// </summary>
        private void _searchTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StopSearch();

            UpdateUi(() =>
            {
                string search = View.Search.Text;
                Task.Run(() => PerformSearch(search));
            });
        }

        /// <summary>
        /// Skips text equal to the last search. It shows the spinner, calls the server search, and
        /// puts the results or an error message in the search area. The outer finally hides the
        /// spinner on every exit after the try begins.
        /// </summary>
        private async Task PerformSearch(string search)
        {
            if (_lastSearch == search)
                return;

            _lastSearch = search;

            if (string.IsNullOrEmpty(search))
            {
                UpdateUi(() =>
                {
                    View.SearchResults.Visible = false;
                    View.SearchResultsMessage.Visible = false;
                    View.SearchProgress.Visible = false;
                });
                return;
            }

            try
            {
                try
                {
                    UpdateUi(() => View.SearchProgress.Visible = true);

                    // An empty access key is treated as being offline. The thrown exception lands
                    // in the catch below, which shows the message in the results area instead of a
                    // dialog.
                    if (string.IsNullOrEmpty(_userSession?.CurrentSession.AccessKey))
                        throw new Exception("Cannot search while offline.");

                    var sales = await _apiFunctionsAsync.SaleSearch(_userSession.CurrentSession, search);

                    UpdateUi(() =>
                    {
                        SetViewSales(sales, View.SearchResults, View.SearchResultsMessage, "No Sales Found.");
                        View.SearchProgress.Visible = false;
                    });
                }
                catch (Exception ex)
                {
                    UpdateUi(() =>
                    {
                        View.SearchResults.Visible = false;
                        View.SearchResultsMessage.Visible = true;
                        // ExceptionTranslation turns the exception into the text shown after
                        // "Error: ".
                        View.SearchResultsMessage.Text = "Error: " + ExceptionTranslation.Translate(ex);
                        View.SearchProgress.Visible = false;
                    });
                }
            }
            finally
            {
                UpdateUi(() => View.SearchProgress.Visible = false);
            }
        }

        /// <summary>
        /// Does nothing when no timer is pending. Setting the field to null is what lets
        /// RestartSearch create a fresh timer.
        /// </summary>
        private void StopSearch()
        {
            _searchTimer?.Stop();
            _searchTimer?.Dispose();
            _searchTimer = null;
        }

        /// <summary>
        /// Looks up customers matching the filter text and the current store. The business profile
        /// setting decides whether contacts count as customers. The result is sorted by full name
        /// and capped at 50 items. It runs on every filter change and whenever Customer mode is
        /// refreshed.
        /// </summary>
        private void LoadCustomers()
        {
            View.Customers.Items = _lookupService
                .LookupCustomers(View.CustomerFilter.Text, _storeManager.CurrentStoreId, _syncService.BusinessProfile.HasSetting(BusinessSettings.ContactsAreCustomers))
                .OrderBy(c => c.GetFullName())
                .Take(50)
                .Select(c => new CustomerListItemViewModel(c, CustomerSelected));
        }

        /// <summary>
        /// Fetches the customer's details from the API. No recent sales shows a message, exactly
        /// one is recalled directly, and several open the selection screen. That screen has no
        /// SaleSelected callback, so it recalls the chosen sale itself.
        /// </summary>
        private void CustomerSelected(CustomerListItemViewModel obj)
        {
            RunAsyncUiTask(async () =>
            {
                var details = await _apiFunctionsAsync.CustomerDetails(_userSession.CurrentSession, obj.Customer.Id, true, null);
                UpdateUi(() =>
                {
                    if (details.RecentSales == null || details.RecentSales.Length == 0)
                    {
                        MessageBox.ShowMessage("No Sales Found", "This customer has not made any purchases.");
                    }
                    else if (details.RecentSales.Length == 1)
                    {
                        SetRecalledSale(details.RecentSales[0]);
                    }
                    else
                    {
                        PushViewController<RecallSelectSaleController>(vc =>
                        {
                            vc.Sales = details.RecentSales;
                        });
                    }
                });
            }, "Loading Customer Sales", "Failed To Load Customer Sales");
        }

        /// <summary>
        /// Hides the list and message first so stale content does not show during a load. Checked
        /// uses the local parked list. Unchecked uses the API cache, or starts LoadAllParked and
        /// returns, and that method renders when it finishes.
        /// </summary>
        private void RefreshParked()
        {
            View.Parked.Visible = false;
            View.ParkedMessage.Visible = false;
            View.LastParked.Visible = _saleManager.RecentParkedSales.Length > 0;

            Sale[] sales;

            if (View.ParkedLimitToRegister.Checked)
            {
                // The local list is reversed for display. LastParked takes Last(), which therefore
                // matches the top row.
                sales = _saleManager.RecentParkedSales.Reverse().ToArray();
            }
            else
            {
                if (_allParked == null)
                {
                    RunAsyncUiTask(LoadAllParked, "Loading Parked Sales", "Failed To Load Parked Sales");
                    return;
                }

                sales = _allParked;
            }

            SetViewSales(sales, View.Parked, View.ParkedMessage, "No Parked Sales Found.");

            // The Clear and Remove menu items act on the sale manager's local list, so they are
            // offered only while that list is displayed.
            View.Parked.Menu = View.ParkedLimitToRegister.Checked
                ? new[]
                {
                    new ContextMenuItem("Clear All", ClearAllParked),
                    new ContextMenuItem("Remove Sale", RemoveParkedSale)
                }
                : null;
        }

        /// <summary>
        /// Reuses the selection screen with a SaleSelected callback, so picking a sale removes it
        /// instead of recalling it. The screen closes itself before calling the callback, and then
        /// the list is rebuilt.
        /// </summary>
        private void RemoveParkedSale()
        {
            PushViewController<RecallSelectSaleController>(vc =>
            {
                vc.Sales = _saleManager.RecentParkedSales;
                vc.Title = "Select Sale To Remove";
                vc.SaleSelected = s =>
                {
                    _saleManager.RemoveParked(s);

                    RefreshParked();
                };
            });
        }

        /// <summary>
        /// Called from a menu item as async void, so any exception is swallowed here rather than
        /// escaping. Button1, "Keep Parked", leaves the list unchanged.
        /// </summary>
        private async void ClearAllParked()
        {
            try
            {
                if (await MessageBox.ShowQuestion(
                    "Clear All Parked",
                    "Are you sure you want to clear all parked sales?\r\n\r\nThis doesn't delete sales, only removes it from this list.",
                    "Keep Parked",
                    "Clear Parked Sales",
                    null,
                    MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
                    return;

                _saleManager.ClearAllParked();

                RefreshParked();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the API result in the cache. It renders only if the checkbox is still unchecked,
        /// because the user may have switched back to the local list during the request. A null
        /// result leaves the cache null, so the next refresh loads again.
        /// </summary>
        private async Task LoadAllParked()
        {
            _allParked = await _apiFunctionsAsync.Parked(_userSession.CurrentSession);

            UpdateUi(() =>
            {
                if (View.ParkedLimitToRegister.Checked) return;

                SetViewSales(_allParked, View.Parked, View.ParkedMessage, "No Parked Sales Found.");
            });
        }

        /// <summary>
        /// Same flow as RefreshParked, but for completed sales: the local list when checked,
        /// otherwise the API cache, loaded on first use.
        /// </summary>
        private void RefreshRecent()
        {
            View.Recent.Visible = false;
            View.RecentMessage.Visible = false;
            View.LastSale.Visible = _saleManager.RecentSales.Length > 0;

            Sale[] sales;

            if (View.RecentLimitToRegister.Checked)
            {
                sales = _saleManager.RecentSales.Reverse().ToArray();
            }
            else
            {
                if (_allRecent == null)
                {
                    RunAsyncUiTask(LoadAllRecent, "Loading Recent Sales", "Failed To Load Recent Sales");
                    return;
                }

                sales = _allRecent;
            }

            SetViewSales(sales, View.Recent, View.RecentMessage, "No Recent Sales Found.");

            View.Recent.Menu = View.RecentLimitToRegister.Checked
                ? new[]
                {
                    new ContextMenuItem("Clear All", ClearAllRecent),
                    new ContextMenuItem("Remove Sale", RemoveRecentSale)
                }
                : null;
        }

        /// <summary>
        /// Same as RemoveParkedSale, but for the local recent list.
        /// </summary>
        private void RemoveRecentSale()
        {
            PushViewController<RecallSelectSaleController>(vc =>
            {
                vc.Sales = _saleManager.RecentSales;
                vc.Title = "Select Sale To Remove";
                vc.SaleSelected = s =>
                {
                    _saleManager.RemoveRecent(s);

                    RefreshRecent();
                };
            });
        }

        /// <summary>
        /// Same as ClearAllParked, but for the local recent list. Button1, "Keep Recent", cancels.
        /// </summary>
        private async void ClearAllRecent()
        {
            try
            {
                if (await MessageBox.ShowQuestion(
                    "Clear All Recent",
                    "Are you sure you want to clear all recent sales?\r\n\r\nThis doesn't delete sales, only removes it from this list.",
                    "Keep Recent",
                    "Clear Recent Sales",
                    null,
                    MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
                    return;

                _saleManager.ClearAllRecent();

                RefreshRecent();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as LoadAllParked, using the API's completed sales.
        /// </summary>
        private async Task LoadAllRecent()
        {
            _allRecent = await _apiFunctionsAsync.Completed(_userSession.CurrentSession);

            UpdateUi(() =>
            {
                if (View.RecentLimitToRegister.Checked) return;

                SetViewSales(_allRecent, View.Recent, View.RecentMessage, "No Recent Sales Found.");
            });
        }

        /// <summary>
        /// Shared renderer for the recent, parked and search lists. A null or empty array hides the
        /// list and shows messageText. Otherwise each sale is wrapped in a view model whose click
        /// goes to SaleClicked.
        /// </summary>
        private void SetViewSales(Sale[] sales, IListView list, ITextBlock message, string messageText)
        {
            var saleModelArray = (sales ?? Array.Empty<Sale>())
                .Select(s => new RecallSaleViewModel(_lookupService, s, SaleClicked))
                .ToArray();

            if (saleModelArray.Length == 0)
            {
                list.Visible = false;
                message.Visible = true;
                message.Text = messageText;
            }
            else
            {
                list.Visible = true;
                list.Items = saleModelArray;
                message.Visible = false;
            }
        }

        /// <summary>
        /// Async void list callback. It refreshes the sale from the server before recalling, and
        /// swallows any exception.
        /// </summary>
        private async void SaleClicked(RecallSaleViewModel sale)
        {
            try
            {
                await UpdateAndRecall(sale.Sale);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs each time the view appears, so the Recall button state and the current tab reflect
        /// changes made on other screens. On Android only, it waits 100 ms before refreshing the
        /// tab.
        /// </summary>
        public async override void ViewWillShow()
        {
            try
            {
                base.ViewWillShow();

                RecallButtonLogic();

                if (_deviceInfo.Platform == Platforms.Android)
                    await Task.Delay(100);

                UpdateModeTabs();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recent, Parked and Customer modes fill their lists here. Any other mode loads nothing.
        /// </summary>
        private void UpdateModeTabs()
        {
            if (View.Mode == RecallViewMode.Recent)
                RefreshRecent();
            else if (View.Mode == RecallViewMode.Parked)
                RefreshParked();
            else if (View.Mode == RecallViewMode.Customer)
                LoadCustomers();
        }

        /// <summary>
        /// The store filter is passed only when its checkbox is both checked and visible. Otherwise
        /// null is sent as the store.
        /// </summary>
        private async Task RecallDate()
        {
            int? storeId = !View.RecallDateLimitToStore.Checked || !View.RecallDateLimitToStore.Visible
                ? null
                : _storeManager.CurrentStoreId;

            await RunAsyncUiTaskAsync(async () => await RecallDate(View.FromDateTime, View.ToDateTime, storeId), "Searching By Date", "Failed To Search By Date");
        }

        /// <summary>
        /// The Recall button is enabled only when the ID text parses to a long.
        /// </summary>
        private void RecallButtonLogic()
        {
            View.RecallIdAccept.Enabled = View.RecallId.Text.ToLong().HasValue;
        }

        private async Task RecallId()
        {
            // ToLongSafe falls back to 0. The button is disabled unless the text parses, so the
            // fallback is normally not reached.
            await RunAsyncUiTaskAsync(async () => await RecallIdLoose(View.RecallId.Text.ToLongSafe(0)), "Loading Sale", "Error Loading Sale");
        }

        /// <summary>
        /// The loose lookup can return several sales. A result where any sale lacks an Id counts as
        /// no match. One sale is recalled directly, and several open the selection screen.
        /// </summary>
        private async Task RecallIdLoose(long recallId)
        {
            Sale[] sales = await _apiFunctionsAsync.RecallByIdLoose(_userSession.CurrentSession, recallId);

            if (sales == null || sales.Length == 0 || sales.Any(s => s.Id == null))
            {
                await _messageBox.ShowMessage("Error", "No sales found with that ID.");
            }
            else if (sales.Length == 1)
            {
                SetRecalledSale(sales[0]);
            }
            else
            {
                PushViewController<RecallSelectSaleController>(vc =>
                {
                    vc.Sales = sales;
                });
            }
        }

        private async Task RecallDate(DateTime from, DateTime to, int? storeId)
        {
            Sale[] sales = await _apiFunctionsAsync.RecallByDate(_userSession.CurrentSession, from, to, storeId);

            if (sales == null || sales.Length == 0 || sales.Any(s => s.Id == null))
            {
                await _messageBox.ShowMessage("Error", "No sales found within that date range.");
            }
            else if (sales.Length == 1)
            {
                SetRecalledSale(sales[0]);
            }
            else
            {
                // Exactly 50 results is taken as a sign the server capped the list. The warning
                // appears, and then those 50 are still offered for selection.
                if (sales.Length == 50)
                    await _messageBox.ShowMessage("Warning", "Your search returned more than 50 sales, please try narrow your search.");

                PushViewController<RecallSelectSaleController>(vc =>
                {
                    vc.Sales = sales;
                });
            }
        }

        /// <summary>
        /// Last() throws on an empty list. The button is hidden when the local parked list is
        /// empty, both at load and in RefreshParked.
        /// </summary>
        private async Task LastParked()
        {
            await UpdateAndRecall(_saleManager.RecentParkedSales.Last());
        }

        private async Task LastSale()
        {
            await UpdateAndRecall(_saleManager.RecentSales.Last());
        }

        /// <summary>
        /// Saves the checkbox states and mode for the next visit. The null-conditionals cover a
        /// view that is already gone, which saves false, false and Date.
        /// </summary>
        public override void ViewClosed()
        {
            base.ViewClosed();

            _settings.Save(RecallRecentRegisterSettingsKey, View?.RecentLimitToRegister?.Checked == true);
            _settings.Save(RecallParkedRegisterSettingsKey, View?.ParkedLimitToRegister?.Checked == true);
            _settings.Save(RecallModeSettingsKey, (int)(View?.Mode ?? RecallViewMode.Date));
        }

        private void Cancel()
        {
            PopViewController();
        }

        /// <summary>
        /// A sale with no Id has not reached the server, so it cannot be fetched again. The user is
        /// told to wait for sync instead.
        /// </summary>
        private async Task UpdateAndRecall(Sale sale)
        {
            if (!sale.Id.HasValue)
            {
                await _messageBox.ShowMessage("Error", "Sale has not been synced, please wait for your internet connection to update this sale.");
            }
            else
            {
                await RunAsyncUiTaskAsync(() => RecallIdStrict(sale), "Loading Sale", "Failed To Load Sale.");
            }
        }

        /// <summary>
        /// The order matters: the sale manager gets the sale first, then this screen is popped, and
        /// only then is the Recalled subscriber notified.
        /// </summary>
        private void SetRecalledSale(Sale sale)
        {
            _saleManager.SetRecallSale(sale);

            PopViewController();

            Recalled?.Invoke(sale);
        }

        /// <summary>
        /// Optional callback set by the opener. It receives the sale after this screen has been
        /// popped.
        /// </summary>
        public Action<Sale> Recalled { get; set; }

        /// <summary>
        /// Fetches the current server copy by exact Id and recalls that copy. A missing Id, a null
        /// response or any other error is caught here and shown as a warning, and in that case
        /// nothing is recalled.
        /// </summary>
        private async Task RecallIdStrict(Sale sale)
        {
            try
            {
                if (!sale.Id.HasValue)
                    throw new Exception("sale.Id == null");

                var updatedSale = await _apiFunctionsAsync.RecallByIdStrict(_userSession.CurrentSession, sale.Id.Value);

                if (updatedSale == null)
                    throw new Exception("Sale was not found, it may have been deleted from the ledger.");

                UpdateUi(() =>
                {
                    SetRecalledSale(updatedSale);
                });
            }
            catch (Exception ex)
            {
                UpdateUi(() =>
                {
                    // ShowMessage is not awaited, so the warning is shown without this task
                    // waiting for it to close.
                    _messageBox.ShowMessage("Warning", "Sale was unable to be refreshed." + Environment.NewLine + Environment.NewLine + "Reason: " + ex.Message);
                });
            }
        }
    }
}
