/*
 * Drives the screen for choosing a past sale to recall. The sale can be found by ID, by date
 * range, by customer, from the recent or parked lists, or by free-text search. ViewLoaded sets up
 * the view's labels and events and restores the saved tab and checkbox choices. ViewWillShow
 * refreshes whichever tab is active, and ViewClosed saves those choices again. A single match goes
 * to SetRecalledSale, which stores it with the sale manager, closes the screen and raises
 * Recalled; several matches open RecallSelectSaleController instead. Sales picked from a list are
 * fetched again by ID first. Search is delayed by a timer and runs on a separate task, and the
 * lists for all registers are cached once loaded.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
	public class RecallController : ViewControllerBase<IRecallView>
	{
		/// <summary>
		/// Settings keys read in ViewLoaded and written in ViewClosed, so the tab and the two
		/// register checkboxes carry over between visits.
		/// </summary>
		private const string RecallModeSettingsKey = "RecallMode";
		private const string RecallRecentRegisterSettingsKey = "RecallRecentRegister";
		private const string RecallParkedRegisterSettingsKey = "RecallParkedRegister";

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
		/// Delay timer for the search box. It is null whenever no search is waiting to run.
		/// </summary>
		private System.Timers.Timer _searchTimer;
		/// <summary>
		/// Text of the last search actually sent, used by PerformSearch to skip a repeat of the
		/// same query.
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
			IStoreManager storeManager) : base(viewService, messageBox)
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
			if (_systemSettings.Mode == SalesMode.PinPad)
				View.Title = "Refund";
			else
				View.Title = _deviceInfo.IsTablet ? "Recall Sale" : "Recall";

			View.Cancel.Clicked += (s, e) => Cancel();

			View.RecallId.Text = "";
			View.RecallId.Label = "Sale ID";
			View.RecallId.KeyboardType = TextBoxKeyboard.Integer;
			View.RecallId.Changed += (s, e) => RecallButtonLogic();

			View.RecallIdAccept.Text = "Recall";
			View.RecallIdAccept.Clicked += (s, e) => RecallId();

			View.RecallDateAccept.Text = "Find Sales";
			View.RecallDateAccept.Clicked += (s, e) => RecallDate();

			View.RecallDateLimitToStore.Checked = true;
			View.RecallDateLimitToStore.Text = "Limit to current store";
			// The store checkbox is shown only when stores exist. RecallDate ignores its checked
			// state while it is hidden.
			View.RecallDateLimitToStore.Visible = _syncService.Stores.Length != 0;

			// Builds a 30-minute window around now: at 10:37, 37 / 15 * 15 gives 30, so the start
			// is 10:30 minus 15, which is 10:15, and the end is 10:45.
			var now = DateTime.Now;
			var from = new DateTime(
				now.Year,
				now.Month,
				now.Day,
				now.Hour,
				now.Minute / 15 * 15,
				0).AddMinutes(-15);
			View.FromDateTime = from;
			View.ToDateTime = from.AddMinutes(30);

			View.CustomerFilter.Text = "";
			View.CustomerFilter.Label = "Search";
			View.CustomerFilter.KeyboardType = TextBoxKeyboard.Qwerty;
			View.CustomerFilter.Changed += (s, e) => LoadCustomers();

			// A stored value of 0 counts as no saved tab. PinPad mode then falls back to the
			// Customer tab and other modes fall back to the Date tab.
			View.Mode = _settings.GetInt(RecallModeSettingsKey, 0) != 0 ?
				(RecallViewMode)_settings.GetInt(RecallModeSettingsKey, 0) :
				(_systemSettings.Mode == SalesMode.PinPad ? RecallViewMode.Customer : RecallViewMode.Date);
			View.ModeChanged += (s, e) => UpdateModeTabs();

			View.LastSale.Text = "Last Sale";
			View.LastSale.Clicked += (s, e) => LastSale();
			// The Last Sale and Last Parked buttons are shown only when their local list has
			// entries. RefreshRecent and RefreshParked check this again.
			View.LastSale.Visible = _saleManager.RecentSales.Length != 0;

			View.LastParked.Text = "Last Parked";
			View.LastParked.Clicked += (s, e) => LastParked();
			View.LastParked.Visible = _saleManager.RecentParkedSales.Length != 0;

			View.RecentLimitToRegister.Text = View.ParkedLimitToRegister.Text = "Limit to this register";

			// Both register checkboxes default to checked when nothing has been saved yet.
			View.RecentLimitToRegister.Checked = _settings.GetBool(RecallRecentRegisterSettingsKey, true);
			View.RecentLimitToRegister.CheckedChanged += (s, e) => RefreshRecent();

			View.ParkedLimitToRegister.Checked = _settings.GetBool(RecallParkedRegisterSettingsKey, true);
			View.ParkedLimitToRegister.CheckedChanged += (s, e) => RefreshParked();

			View.Search.Hint = "Search for product or customer";
			View.Search.Changed += (s, e) => RestartSearch();
			View.SearchResults.Visible = false;
			View.SearchResultsMessage.Visible = false;
			View.SearchProgress.Visible = false;
		}

		/// <summary>
		/// Each change to the search text cancels any waiting timer and starts a new 600 ms one, so
		/// a search runs only after typing pauses. Clearing the box hides the results and resets
		/// _lastSearch, so the same text typed again is searched anew.
		/// </summary>
		private void RestartSearch()
		{
			StopSearch();

			if (string.IsNullOrEmpty(View.Search.Text))
			{
				_lastSearch = null;
				View.SearchResults.Visible = false;
				return;
			}

			if (_searchTimer == null)
			{
				_searchTimer = new System.Timers.Timer(600);
				_searchTimer.Elapsed += _searchTimer_Elapsed;
				_searchTimer.Start();
			}
		}

		/// <summary>
		/// Stops the timer so it does not fire again, reads the current search text through
		/// UpdateUi, then runs PerformSearch on its own task.
		/// </summary>
		private void _searchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			StopSearch();
			UpdateUi(() =>
			{
				var search = View.Search.Text;
				Task.Run(() => PerformSearch(search));
			});
		}

		private async Task PerformSearch(string search)
		{
			// If the text is unchanged since the last search, for example after typing a letter
			// and deleting it, nothing is sent.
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
				UpdateUi(() =>
				{
					View.SearchProgress.Visible = true;
				});

				// Without an access key the search fails at once. The catch below then shows the
				// message as "Error: ...".
				if (string.IsNullOrEmpty(_userSession?.CurrentSession.AccessKey))
				{
					throw new Exception("Cannot search while offline.");
				}

				var sales = await _apiFunctionsAsync.SaleSearch(_userSession.CurrentSession, search);
				UpdateUi(() =>
				{
					SetViewSales(sales, View.SearchResults, View.SearchResultsMessage, "No Sales Found.");
					View.SearchProgress.Visible = false;
				});

			}
			catch (Exception e)
			{
				UpdateUi(() =>
				{
					View.SearchResults.Visible = false;
					View.SearchResultsMessage.Visible = true;
					View.SearchResultsMessage.Text = "Error: " + ExceptionTranslation.Translate(e);
					View.SearchProgress.Visible = false;
				});
			}
			finally
			{
				// Runs after both the success path and the error path, so the progress indicator
				// never stays visible.
				UpdateUi(() =>
				{
					View.SearchProgress.Visible = false;
				});
			}
		}

		/// <summary>
		/// Also works when no timer exists. Leaving the field null lets RestartSearch create a new
		/// timer.
		/// </summary>
		private void StopSearch()
		{
			_searchTimer?.Stop();
			_searchTimer?.Dispose();
			_searchTimer = null;
		}

		/// <summary>
		/// Runs on every filter change and whenever the Customer tab is shown. Matches are limited
		/// to the current store when the business setting asks for it, then sorted by full name,
		/// capped at 50, and wrapped so that tapping one calls CustomerSelected.
		/// </summary>
		private void LoadCustomers()
		{
			View.Customers.Items = _lookupService.LookupCustomers(View.CustomerFilter.Text, _storeManager.CurrentStoreId, _syncService.BusinessProfile.HasSetting(BusinessSettings.LimitCustomersToCurrentStore))
				.OrderBy(c => c.GetFullName())
				.Take(50)
				.Select(c => new CustomerListItemViewModel(c, CustomerSelected))
				.ToArray();
		}

		/// <summary>
		/// Loads the customer's details and branches on the number of recent sales: none shows a
		/// message, one is recalled directly without the fetch by ID, and several open the picker.
		/// </summary>
		private void CustomerSelected(CustomerListItemViewModel obj)
		{
			RunAsyncUiTask(async () =>
			{
				var details = await _apiFunctionsAsync.CustomerDetails(_userSession.CurrentSession, obj.Customer.Id, true);
				UpdateUi(() =>
				{
					if (details.RecentSales == null || details.RecentSales.Length == 0)
					{
						MessageBox.ShowMessage("No Sales Found", "This customer has not made any purchases.");
						return;
					}

					if (details.RecentSales.Length == 1)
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
		/// With the register limit on, the local parked list is shown reversed. With it off, the
		/// cached list for all registers is used; if that is not loaded yet, a load starts and the
		/// list stays hidden until LoadAllParked fills it.
		/// </summary>
		private void RefreshParked()
		{
			View.Parked.Visible = false;
			View.ParkedMessage.Visible = false;
			View.LastParked.Visible = _saleManager.RecentParkedSales.Length != 0;

			Sale[] parkedSales;

			if (View.ParkedLimitToRegister.Checked)
			{
				parkedSales = _saleManager.RecentParkedSales.Reverse().ToArray();
			}
			else
			{
				if (_allParked == null)
				{
					RunAsyncUiTask(LoadAllParked, "Loading Parked Sales", "Failed To Load Parked Sales");
					return;
				}
				else
				{
					parkedSales = _allParked;
				}
			}

			SetViewSales(parkedSales, View.Parked, View.ParkedMessage, "No Parked Sales Found.");

			// The Clear and Remove menu is attached only to the local list, because both actions
			// change the sale manager's list and not the list loaded for all registers.
			View.Parked.Menu = View.ParkedLimitToRegister.Checked ? new[]
				{
					new ContextMenuItem("Clear All", ClearAllParked),
					new ContextMenuItem("Remove Sale", RemoveParkedSale)
				} : null;
		}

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

		private async void ClearAllParked()
		{
			var result = await MessageBox.ShowQuestion("Clear All Parked", "Are you sure you want to clear all parked sales?\r\n\r\nThis doesn't delete sales, only removes it from this list.", "Keep Parked", "Clear Parked Sales", null, MessageBoxButtonStyle.Destructive);
			// Only Button1, "Keep Parked", cancels. Any other result clears the local parked list.
			if (result == MessageBoxButton.Button1)
				return;
			_saleManager.ClearAllParked();
			RefreshParked();
		}

		/// <summary>
		/// Once loaded, this list is kept for the life of the controller, so switching the checkbox
		/// back and forth does not load it again.
		/// </summary>
		private Sale[] _allParked = null;

		private async Task LoadAllParked()
		{
			_allParked = (await _apiFunctionsAsync.Parked(_userSession.CurrentSession));
			UpdateUi(() =>
			{
				// The checkbox is checked again here because the user may have turned the register
				// limit back on while the load was running.
				if (!View.ParkedLimitToRegister.Checked)
					SetViewSales(_allParked, View.Parked, View.ParkedMessage, "No Parked Sales Found.");
			});
		}

		/// <summary>
		/// Works the same way as RefreshParked, but for completed sales, using _allRecent and
		/// LoadAllRecent.
		/// </summary>
		private void RefreshRecent()
		{
			View.Recent.Visible = false;
			View.RecentMessage.Visible = false;
			View.LastSale.Visible = _saleManager.RecentSales.Length != 0;

			Sale[] recentSales;

			if (View.RecentLimitToRegister.Checked)
			{
				recentSales = _saleManager.RecentSales.Reverse().ToArray();
			}
			else
			{
				if (_allRecent == null)
				{
					RunAsyncUiTask(LoadAllRecent, "Loading Recent Sales", "Failed To Load Recent Sales");
					return;
				}
				else
				{
					recentSales = _allRecent;
				}
			}

			SetViewSales(recentSales, View.Recent, View.RecentMessage, "No Recent Sales Found.");

			View.Recent.Menu = View.RecentLimitToRegister.Checked ? new[]
			{
				new ContextMenuItem("Clear All", ClearAllRecent),
				new ContextMenuItem("Remove Sale", RemoveRecentSale)
			} : null;
		}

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

		private async void ClearAllRecent()
		{
			var result = await MessageBox.ShowQuestion("Clear All Recent", "Are you sure you want to clear all recent sales?\r\n\r\nThis doesn't delete sales, only removes it from this list.", "Keep Recent", "Clear Recent Sales", null, MessageBoxButtonStyle.Destructive);
			// Only Button1, "Keep Recent", cancels. Any other result clears the local recent list.
			if (result == MessageBoxButton.Button1)
				return;
			_saleManager.ClearAllRecent();
			RefreshRecent();
		}

		/// <summary>
		/// Cache for completed sales from all registers, filled once by LoadAllRecent.
		/// </summary>
		private Sale[] _allRecent = null;

		private async Task LoadAllRecent()
		{
			_allRecent = await _apiFunctionsAsync.Completed(_userSession.CurrentSession);
			UpdateUi(() =>
			{
				if (!View.RecentLimitToRegister.Checked)
					SetViewSales(_allRecent, View.Recent, View.RecentMessage, "No Recent Sales Found.");
			});
		}

		/// <summary>
		/// A null array is treated as empty. With no sales, the list is hidden and messageText is
		/// shown in its place. Each row calls SaleClicked when tapped.
		/// </summary>
		private void SetViewSales(Sale[] sales, IListView list, ITextBlock message, string messageText)
		{
			sales = sales ?? new Sale[0];
			var viewModels = sales.Select(s => new RecallSaleViewModel(_lookupService, s, SaleClicked)).ToArray();
			if (viewModels.Length == 0)
			{
				list.Visible = false;
				message.Visible = true;
				message.Text = messageText;
			}
			else
			{
				list.Visible = true;
				list.Items = viewModels;

				message.Visible = false;
			}
		}

		private void SaleClicked(RecallSaleViewModel sale)
		{
			UpdateAndRecall(sale.Sale);
		}

		public override async void ViewWillShow()
		{
			base.ViewWillShow();

			// Sets the Recall button's state from the ID text that is already in the box.
			RecallButtonLogic();

			if (_deviceInfo.Platform == Platforms.Android)
				await Task.Delay(100);

			UpdateModeTabs();
		}

		private void UpdateModeTabs()
		{
			if (View.Mode == RecallViewMode.Recent)
				RefreshRecent();
			else if (View.Mode == RecallViewMode.Parked)
				RefreshParked();
			else if (View.Mode == RecallViewMode.Customer)
				LoadCustomers();
		}

		private async void RecallDate()
		{
			// The current store ID is passed only when the checkbox is both visible and checked;
			// otherwise null is passed.
			var storeId = View.RecallDateLimitToStore.Checked && View.RecallDateLimitToStore.Visible ?
				_storeManager.CurrentStoreId :
				(int?)null;

			await RunAsyncTask(async () => { await RecallDate(View.FromDateTime, View.ToDateTime, storeId); }, "Searching By Date", "Failed To Search By Date");
		}

		private void RecallButtonLogic()
		{
			// The Recall button is enabled only while the ID text parses as a long.
			View.RecallIdAccept.Enabled = View.RecallId.Text.ToLong().HasValue;
		}

		private async void RecallId()
		{
			// If the text does not parse, the value falls back to 0.
			await RunAsyncTask(async () => { await RecallIdLoose(View.RecallId.Text.ToLongSafe(0L)); }, "Loading Sale", "Error Loading Sale");
		}

		private async Task RecallIdLoose(long recallId)
		{
			var sales = await _apiFunctionsAsync.RecallByIdLoose(_userSession.CurrentSession, recallId);
			// If any returned sale lacks an Id, the whole result is reported as not found.
			if (sales == null || sales.Length == 0 || sales.Any(s => !s.Id.HasValue))
			{
				await _messageBox.ShowMessage("Error", "No sales found with that ID.");
			}
			else
			{
				if (sales.Length == 1)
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
		}

		private async Task RecallDate(DateTime from, DateTime to, int? storeId)
		{
			var sales = await _apiFunctionsAsync.RecallByDate(_userSession.CurrentSession, from, to, storeId);
			if (sales == null || sales.Length == 0 || sales.Any(s => !s.Id.HasValue))
			{
				await _messageBox.ShowMessage("Error", "No sales found within that date range.");
			}
			else
			{
				if (sales.Length == 1)
				{
					SetRecalledSale(sales[0]);
				}
				else
				{
					// A count of exactly 50 shows the narrowing warning first. The list is still
					// opened afterwards.
					if (sales.Length == 50)
					{
						await _messageBox.ShowMessage("Warning", "Your search returned more than 50 sales, please try narrow your search.");
					}

					PushViewController<RecallSelectSaleController>(vc =>
					{
						vc.Sales = sales;
					});
				}
			}
		}

		private void LastParked()
		{
			// Last() takes the newest entry; the tabs show these lists reversed so the newest is
			// first. The button is visible only when the list is non-empty.
			UpdateAndRecall(_saleManager.RecentParkedSales.Last());
		}

		private void LastSale()
		{
			UpdateAndRecall(_saleManager.RecentSales.Last());
		}

		/// <summary>
		/// Saves the tab and checkbox choices. If the view is already gone, the saved values are
		/// false and the Date tab.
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

		private async void UpdateAndRecall(Sale sale)
		{
			// A sale without an Id cannot be fetched again by ID, so the user is asked to wait for
			// sync.
			if (!sale.Id.HasValue)
			{
				await _messageBox.ShowMessage("Error", "Sale has not been synced, please wait for your internet connection to update this sale.");
			}
			else
			{
				RunAsyncUiTask(() => RecallIdStrict(sale), "Loading Sale", "Failed To Load Sale.");
			}
		}

		/// <summary>
		/// The order matters: the sale manager receives the sale before the screen closes, and
		/// Recalled is raised last with the same sale.
		/// </summary>
		private void SetRecalledSale(Sale sale)
		{
			_saleManager.SetRecallSale(sale);
			PopViewController();
			Recalled?.Invoke(sale);
		}

		/// <summary>
		/// Optional callback set by whoever opened this screen. It is invoked after the screen has
		/// closed.
		/// </summary>
		public Action<Sale> Recalled { get; set; }

		/// <summary>
		/// Fetches the current copy of the sale by its Id before recalling it. A null result is
		/// turned into an exception, so both "not found" and call failures end in the warning below
		/// and leave the screen open with nothing recalled.
		/// </summary>
		private async Task RecallIdStrict(Sale sale)
		{
			try
			{
				var updatedSale = await _apiFunctionsAsync.RecallByIdStrict(_userSession.CurrentSession, sale.Id.Value);
				if (updatedSale == null)
					throw new Exception("Sale was not found, it may have been deleted from the ledger.");
				UpdateUi(() =>
				{
					SetRecalledSale(updatedSale);
				});
			}
			catch (Exception e)
			{
				UpdateUi(() =>
				{
					_messageBox.ShowMessage("Warning", "Sale was unable to be refreshed." + Environment.NewLine + Environment.NewLine + "Reason: " + e.Message);
				});
			}
		}
	}
}
