/*
 * Runs a modal dialog for recalling a past or parked sale by several routes: sale ID or scanned
 * barcode, the locally loaded recent and parked lists, server-wide lists for all registers, a date
 * and time range, a customer's sales, or a free-text search. Each route ends in
 * RefreshAndRecallSale or RecallSale, which fetch the sale through StaffApiFunctions and pass it
 * to SetResult. SetResult closes the dialog, releases barcode interception and invokes the
 * callback stored by Show. Show must run first, because it resets every panel, stores the callback
 * and starts LoadSalesList, which fills _recentSales and _parkedSales for the quick buttons and
 * the ID cache lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic.SaleRecall;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using ZenbeNia.ViewModels;
using ZenbeNia.Service;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for SaleRecall.xaml
	/// </summary>
	public partial class SaleRecall : AsyncDialog
	{
		/// <summary>
		/// Text of the last query sent by searchDt_Tick, so a debounce tick with unchanged text
		/// sends no new request.
		/// </summary>
		private string _lastSearch = string.Empty;

		/// <summary>
		/// Filled only by LoadSalesList, in the reverse order of the array SaleHistoryClient
		/// returns, so First() is that array's last entry; RecallFromLocalCache and ClearAll_Click
		/// also read it.
		/// </summary>
		private List<SaleRecallViewModel> _recentSales = new List<SaleRecallViewModel>();	
		private List<SaleRecallViewModel> _parkedSales = new List<SaleRecallViewModel>();

		/// <summary>
		/// Input whose barcode or card scans are redirected into the ID field while the dialog is
		/// open; SetResult cancels the interception and clears it.
		/// </summary>
		private SearchInput _currentCi;
		private DispatcherTimer _searchDt;
		/// <summary>
		/// Callback from Show; SetResult invokes it once with a non-null sale and then clears it.
		/// </summary>
		private Action<Sale> _success;
		/// <summary>
		/// OriginalSource of the last mouse press on a sale item; SaleItem_MouseUp opens the
		/// context menu only if the release hits the same element.
		/// </summary>
		private object _saleItemMouseDown;

		/// <summary>
		/// Sale whose context menu is open; RemoveSale_Click and ClearAll_Click act on it after
		/// their confirmation boxes.
		/// </summary>
		private SaleRecallViewModel _saleItemContextMenuContext;
		
		private Public.Model.CustomerDetails _customerDetails = null;

		public SaleRecall()
		{
			InitializeComponent();

			kpdRecallID.GoIntoPinMode(null);

			// Segment index 0 shows this register's list and index 1 the all-registers list; the
			// two handlers below rely on that order.
			RecentSegments.SetItems(new [] {"This Register", "All Registers"});
			RecentSegments.ActiveSegmentChanged += RecentSegments_ActiveSegmentChanged;

			ParkedSegments.SetItems(new[] { "This Register", "All Registers" });
			ParkedSegments.ActiveSegmentChanged += ParkedSegments_ActiveSegmentChanged;
		}

		/// <summary>
		/// Switches the parked list between the local and all-registers views and loads the
		/// all-registers list the first time it is shown.
		/// </summary>
		private void ParkedSegments_ActiveSegmentChanged()
		{
			lvParked.Visibility = (ParkedSegments.ActiveSegmentIndex == 0).BoolToVisible();
			lvParkedAll.Visibility = (ParkedSegments.ActiveSegmentIndex == 1).BoolToVisible();

			if (ParkedSegments.ActiveSegmentIndex == 1)
				LazyLoadSales(lvParkedAllSearch, ParkedAsyncProgressBar, "salehistory/parked");
		}

		private void RecentSegments_ActiveSegmentChanged()
		{
			lvRecent.Visibility = (RecentSegments.ActiveSegmentIndex == 0).BoolToVisible();
			lvRecentAll.Visibility = (RecentSegments.ActiveSegmentIndex == 1).BoolToVisible();

			if (RecentSegments.ActiveSegmentIndex == 1)
				LazyLoadSales(lvRecentAllSearch, RecentAsyncProgressBar, "salehistory/completed");
		}

		/// <summary>
		/// ItemsSource doubles as a loaded flag: once set, later segment switches skip the request,
		/// and Show resets it to null so each opening fetches at most once per list. The first
		/// delegate fetches in the background into the captured array and the second binds the
		/// results.
		/// </summary>
		private void LazyLoadSales(SaleSearch search, AsyncJobProgressBar pb, string url)
		{
			if (search.ItemsSource != null)
				return;
			Public.Model.Sale[] sales = null;
			
			pb.StartAsync(() => {
				var client = ApiClient.Create(url);
				sales = client.Get<Public.Model.Sale[]>();
			}, () => {
				search.ItemsSource = sales.Select(s => new NewSaleModelRecallViewModel(s));
			});
		}

		/// <summary>
		/// Resets every tab to its empty start state before display, since the same dialog instance
		/// is reused between calls.
		/// </summary>
		public void Show(SearchInput ci, Action<Sale> success)
		{
			_success = success;
			_currentCi = ci;

			if (_currentCi != null)
				_currentCi.InterceptBarcodeCard(HandleBarcodeCard);

			lvSearchResults.Visibility = Visibility.Hidden;
			SearchNoResults.Visibility = Visibility.Hidden;
			SearchText.Text = string.Empty;

			RecentSegments.ActiveSegmentIndex = 0;
			ParkedSegments.ActiveSegmentIndex = 0;

			foreach (var fc in FocusCheck)
				fc.Text = string.Empty;
			
			lvParkedAll.Visibility = Visibility.Hidden;
			lvParkedAllSearch.ItemsSource = null;
			lvRecentAll.Visibility = Visibility.Hidden;
			lvRecentAllSearch.ItemsSource = null;

			// Defaults the time range around now, for example at 14:20 the start becomes 13:20
			// and, as 20 is not a multiple of 15, the end becomes 14:35.
			saleRecallTimeStart.Value = DateTime.Now.Hour == 1 ? DateTime.Now : DateTime.Now - TimeSpan.FromHours(1);
			saleRecallTimeEnd.Value = DateTime.Now.Minute % 15 == 0 ? DateTime.Now : DateTime.Now + TimeSpan.FromMinutes(15);
			SaleIdTextBox.Text = string.Empty;

			saleRecallDate.SelectedDate = DateTime.Now;
			saleRecallDate.DisplayMode = CalendarMode.Month;
			saleRecallDate.SelectedDatesChanged += (s, e) => Mouse.Capture(null);

			LoadSalesList();
			
			DateSearchContainer.Visibility = Visibility.Visible;
			DateSearchResultsContainer.Visibility = Visibility.Hidden;

			CustomerRecallSearchTextBox.Text = string.Empty;
			CustomerRecallCustomerContainer.Visibility = Visibility.Visible;
			CustomerRecallSalesContainer.Visibility = Visibility.Hidden;
			CustomerRecallCustomersList.Visibility = Visibility.Hidden;
			CustomerRecallSearchNoResults.Visibility = Visibility.Hidden;

			// OnFinishShow takes no Sale, so this call binds to an inherited Show overload rather
			// than recursing into this method.
			Show(null, OnFinishShow);
		}

		/// <summary>
		/// Focuses the input of whichever tab is selected once the dialog is displayed, and raises
		/// the on-screen keyboard for the text search tabs.
		/// </summary>
		private void OnFinishShow()
		{
			if (RecallTabs.SelectedItem == IdTabItem)
				SaleIdTextBox.Focus();
			else if (RecallTabs.SelectedItem == CustomersTabItem)
			{
				CustomerRecallSearchTextBox.Focus();
				MainWindow.SalesScreen.ShowKeyboard();
			}
			else if (RecallTabs.SelectedItem == SearchTabItem)
			{
				SearchText.Focus();
				MainWindow.SalesScreen.ShowKeyboard();
			}
		}
		/// <summary>
		/// Hides the last-sale buttons and the recent and parked tabs while loading and reveals
		/// them on success, with each button shown only if its list is non-empty. If the selected
		/// tab is now hidden, the first tab is selected instead.
		/// </summary>
		private void LoadSalesList()
		{
			LastSaleButton.Visibility = LastParkedButton.Visibility = false.BoolToVisible();
			RecentTabItem.Visibility = ParkedTabItem.Visibility = false.BoolToVisible();

			var data = new SaleHistoryData();
			new AsyncActionDialog()
			{
				HideElement = RootContainer,
				ActionMessage = "Loading Sales",
				FailureMessage = "Failed To Load Sales",
				Action = () => { data = SaleHistoryClient.GetSales(); },
				ActionSuccess = () =>
				{
					RecentTabItem.Visibility = ParkedTabItem.Visibility = true.BoolToVisible();
					LastParkedButton.Visibility = (data.ParkedSales.Length > 0).BoolToVisible();
					LastSaleButton.Visibility = (data.RecentSales.Length > 0).BoolToVisible();

					lvRecentSearch.ItemsSource = _recentSales = data.RecentSales.Reverse().Select(i => new SaleRecallViewModel(i, data.TableNames)).ToList();
					lvParkedSearch.ItemsSource = _parkedSales = data.ParkedSales.Reverse().Select(i => new SaleRecallViewModel(i)).ToList();

					if (RecallTabs.SelectedItem is FrameworkElement && ((FrameworkElement)RecallTabs.SelectedItem).Visibility != Visibility.Visible)
						RecallTabs.SelectedIndex = 0;
				}
			}.Act();
		}

		/// <summary>
		/// Treats a scan as typed input: puts the value into the ID box and runs the same path as
		/// pressing Enter.
		/// </summary>
		private int HandleBarcodeCard(string value)
		{
			SaleIdTextBox.Text = value;
			saleRecallID_EnterPressed(this, new EventArgs());
			return 1;
		}

		private void RecallLastSavedSaleButton_Click(object sender, RoutedEventArgs e)
		{
			if (_parkedSales.Count() > 0)
				RefreshAndRecallSale(_parkedSales.First().Model);
		}
		private void RecallLastSaleButton_Click(object sender, RoutedEventArgs e)
		{
			if (_recentSales.Count() > 0)
				RefreshAndRecallSale(_recentSales.First().Model);
		}

		/// <summary>
		/// Fetches current data for a sale already held locally, looked up by ID or, if ID is null,
		/// by RecallId. The cancel button lets the user continue with the held copy instead, and a
		/// null result is thrown so it is reported as a failure.
		/// </summary>
		private void RefreshAndRecallSale(Sale sale)
		{
			if (sale == null)
				return;
			Sale refreshedSaleData = null;

			new AsyncActionDialog()
			{
				ActionMessage = "Refreshing Sale Data",
				FailureMessage = "Failed To Refresh Sale Data",
				CancelButton = "Use Old Sale Data",
				HideElement = RootContainer,
				ActionCancel = () => { SetResult(sale); },
				Action = () =>
				{
					refreshedSaleData = StaffApiFunctions.RecallSale(Auth.AccessKey, Auth.StaffId, sale.ID ?? sale.RecallId.Value, MainWindow.SalesScreen?.productCodeInput?.ProductCache?.AllItems);
					if (refreshedSaleData == null)
						throw new ApiException("Sale Recall returned null");
				},
				ActionSuccess = () => { SetResult(refreshedSaleData); },
				TranslateException = TranslateRecallException,
			}.Act();
		}
		
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			OnCancelled();
		}
		private void OnCancelled()
		{
			SetResult(null);
		}

		/// <summary>
		/// Single exit for the dialog. A null sale means cancellation, so the dialog closes without
		/// invoking the callback.
		/// </summary>
		private void SetResult(Sale sale)
		{
			if (_currentCi != null)
			{
				_currentCi.CancelInterceptBarcodeCard();
				_currentCi = null;
			}

			// Closed before the callback runs, so the callback works with the dialog already
			// dismissed.
			Close();

			MainWindow.SalesScreen.HideKeyboard();

			if (sale != null)
			{
				_success?.Invoke(sale);
				_success = null;
			}
		}

		private void saleRecallID_EnterPressed(object sender, EventArgs e)
		{
			IdRecallButton_Click(null, null);
		}
		/// <summary>
		/// Tries the locally loaded lists first so a known sale goes through the refresh path, and
		/// only otherwise asks the server by ID.
		/// </summary>
		private void IdRecallButton_Click(object sender, RoutedEventArgs e)
		{
			var id = GetSaleId(SaleIdTextBox.Text);
			if (!id.HasValue)
				return;

			if (RecallFromLocalCache(id.Value))
				return;

			RecallSale(id.ToString(), s => SetResult(s));
		}

		/// <summary>
		/// Matches on either ID or RecallId, so typing 1234 finds a listed sale whose ID or
		/// RecallId is 1234.
		/// </summary>
		private bool RecallFromLocalCache(long id)
		{
			var saleInLocalCache = _recentSales.Union(_parkedSales).FirstOrDefault(s => s.Model.ID == id || s.Model.RecallId == id);
			if (saleInLocalCache != null)
			{
				RefreshAndRecallSale(saleInLocalCache.Model);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes surrounding and inner spaces before parsing, so " 12 34 " parses as 1234. Empty
		/// or non-numeric input shows an error, refocuses the ID box and returns null.
		/// </summary>
		private long? GetSaleId(string stringId)
		{
			var idString = stringId?.Trim().Replace(" ", string.Empty);
			if (string.IsNullOrEmpty(idString) || !long.TryParse(idString, out var id))
			{
				ErrorMessageBox.ShowAsync("Sale Recall", "You must enter a sale ID to recall.");
				SaleIdTextBox.Focus();
				return null;
			}

			return id;
		}

		/// <summary>
		/// Recalls by ID from the server and hands the sale to onRecalled rather than straight to
		/// SetResult. The dialog content is hidden during the request only while this window is
		/// visible.
		/// </summary>
		public void RecallSale(string recallId, Action<Sale> onRecalled, string message = null)
		{
			var id = GetSaleId(recallId);
			if (!id.HasValue)
				return;

			Sale recallResult = null;
			new AsyncActionDialog
			{
				ActionMessage = string.IsNullOrEmpty(message) ? "Recalling Sale" : message,
				FailureMessage = "Failed To Recall Sale",
				HideElement = Visibility == Visibility.Visible ? RootContainer : null,
				Action = () =>
				{
					recallResult = StaffApiFunctions.RecallSale(
						Auth.AccessKey,
						Auth.StaffId,
						id.Value,
						MainWindow.SalesScreen?.productCodeInput?.ProductCache?.AllItems);
					if (recallResult == null)
						throw new ApiException("Sale Recall returned null");
				},
				TranslateException = ex => HandleRecallException(ex),
				ActionSuccess = () => { onRecalled?.Invoke(recallResult); },
			}.Act();
		}

		/// <summary>
		/// API error 1000919 is reported as "No sale with that ID was found." with retry disabled;
		/// any other error keeps the dialog's default handling.
		/// </summary>
		private TranslateExceptionResult HandleRecallException(Exception ex)
		{
			var apiEx = ex as ApiException;
			if (apiEx != null && (int)apiEx.ApiError == 1000919)
				return new TranslateExceptionResult("No sale with that ID was found.") { EnableRetry = false };
			return null;
		}

		private TranslateExceptionResult TranslateRecallException(Exception exception)
		{
			var apiException = exception as ApiException;
			if (apiException != null && (int)apiException.ApiError == 1000919)
				return new TranslateExceptionResult("No sale with that ID was found.") { EnableRetry = false };
			return null;
		}

		/// <summary>
		/// Combines the picked date with the start and end times, swaps them if reversed (14:00 to
		/// 09:00 becomes 09:00 to 14:00), converts both to UTC and asks for up to 50 sales in that
		/// range. A single match is recalled straight away; several are listed.
		/// </summary>
		private void DateRecallButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				var dateToRecall = saleRecallDate.SelectedDate ?? DateTime.Now;
				var timeStart = new DateTime(dateToRecall.Year, dateToRecall.Month, dateToRecall.Day, saleRecallTimeStart.Hour, saleRecallTimeStart.Minute, 0);
				var timeEnd = new DateTime(dateToRecall.Year, dateToRecall.Month, dateToRecall.Day, saleRecallTimeEnd.Hour, saleRecallTimeEnd.Minute, 0);

				if (timeEnd < timeStart)
				{
					var temp = timeStart;
					timeStart = timeEnd;
					timeEnd = temp;
				}

				timeStart = timeStart.ToUniversalTime();
				timeEnd = timeEnd.ToUniversalTime();

				Public.Model.Sale[] sales = null;

				new AsyncActionDialog()
				{
					ActionMessage = "Finding Sales",
					FailureMessage = "Failed To Find Sales",
					Action = () =>
					{
						var client = ApiClient.Create("salehistory/date?start={0}&end={1}&limit=50", timeStart.FormatForApi(), timeEnd.FormatForApi());
						sales = client.Get<Public.Model.Sale[]>();
					},
					ActionSuccess = () =>
					{
						if (sales == null || sales.Length == 0)
						{
							ErrorMessageBox.ShowAsync("Sale Recall", "No sales were found for this time period.");
							return;
						}

						if (sales.Length == 1)
						{
							RecallSale(sales[0].Id.ToString(), SetResult);
							return;
						}

						lvDateResultsSearch.ItemsSource = sales.Select(s => new NewSaleModelRecallViewModel(s));
						DateSearchContainer.Visibility = Visibility.Hidden;
						DateSearchResultsContainer.Visibility = Visibility.Visible;
					}
				}.Act();
			}
			catch (Exception ex)
			{
				ErrorMessageBox.ShowAsync("Date Error", ex.Message);
			}
		}
		private void CancelDateRecallButton_Click(object sender, RoutedEventArgs e)
		{
			DateSearchContainer.Visibility = Visibility.Visible;
			DateSearchResultsContainer.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Item templates bind different model types, so the DataContext is checked by type. Sale
		/// and SaleRecallViewModel items already hold a model and go through the refresh path,
		/// while the other two types carry only an ID and are recalled from the server.
		/// </summary>
		private void SaleItem_OnClick(object sender, RoutedEventArgs e)
		{
			var sale = (sender as FrameworkElement)?.DataContext as Sale;
			if (sale != null)
			{
				RefreshAndRecallSale(sale);
				return;
			}

			var recent = (sender as FrameworkElement)?.DataContext as RecentCustomerSaleViewModel;
			if (recent != null)
			{
				var id = recent.Id;
				RecallSale(id.ToString(), SetResult);
				return;
			}

			var vm = (sender as FrameworkElement)?.DataContext as SaleRecallViewModel;
			if (vm != null)
			{
				RefreshAndRecallSale(vm.Model);
				return;
			}

			var model = (sender as FrameworkElement)?.DataContext as NewSaleModelRecallViewModel;
			if (model != null)
				RecallSale(model.Sale.Id.ToString(), SetResult);
		}

		private void SaleItem_MouseDown(object sender, MouseButtonEventArgs e)
		{
			_saleItemMouseDown = e.OriginalSource;
		}

		/// <summary>
		/// Opens the remove and clear context menu only for items from the local recent and parked
		/// lists, since only those bind SaleRecallViewModel.
		/// </summary>
		private void SaleItem_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (_saleItemMouseDown == e.OriginalSource)
			{
				var fe = sender as FrameworkElement;
				if (fe != null)
				{
					var vm = fe?.DataContext as SaleRecallViewModel;
					if (vm != null)
					{
						_saleItemContextMenuContext = vm;

						SaleContextMenu.PlacementTarget = fe;
						SaleContextMenu.IsOpen = true;
						SaleContextMenu.Focus();
					}
				}
			}
			_saleItemMouseDown = null;
		}

		/// <summary>
		/// Reloads the local lists after removal so the buttons, lists and ID cache match the
		/// server.
		/// </summary>
		private void RemoveSale_Click(object sender, RoutedEventArgs e)
		{
			SaleContextMenu.IsOpen = false;
			DeleteMessageBox.ShowAsync("Remove Sale", "Are you sure you want to remove this sale?", "Remove Sale", "Keep sale", () =>
			{
				new AsyncActionDialog()
				{
					ActionMessage = "Removing Sale",
					FailureMessage = "Failed To Remove Sale",
					Action = () => { SaleHistoryClient.RemoveParkedOrRecent(_saleItemContextMenuContext.Model); },
					ActionSuccess = LoadSalesList
				}.Act();
			}, null, true);
		}

		private void ClearAll_Click(object sender, RoutedEventArgs e)
		{
			SaleContextMenu.IsOpen = false;
			// Membership in the local lists decides whether parked or recent sales are cleared and
			// builds the wording, for example "Clear All Parked".
			bool parked = (_parkedSales.Contains(_saleItemContextMenuContext));
			bool recent = (_recentSales.Contains(_saleItemContextMenuContext));

			DeleteMessageBox.ShowAsync("Clear All " + (parked ? "Parked" : "") + (recent ? "Recent" : ""), "Are you sure you want to clear all " + (parked ? "parked" : "") + (recent ? "recent" : "") + " sales?", "Clear All " + (parked ? "Parked" : "") + (recent ? "Recent" : ""), "Cancel", () =>
			{
				var act = new AsyncActionDialog();
				act.ActionMessage = "Clearing Sales";
				act.FailureMessage = "Failed To Clear Sales";
				if (parked)
					act.Action = () => { SaleHistoryClient.ClearAllParked(); };
				if (recent)
					act.Action = () => { SaleHistoryClient.ClearAllRecent(); };
				act.ActionSuccess = LoadSalesList;
				act.Act();
			}, null, true);
		}

		/// <summary>
		/// Filters the locally synced customer list rather than calling the server, showing at most
		/// 20 matches in name order, or the no-results message when none match.
		/// </summary>
		private void CustomerRecallSearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (!string.IsNullOrEmpty(CustomerRecallSearchTextBox.Text))
			{
				var matchingCustomers = CustomerSync.Customers
				                                    .Where(c => c.MatchesSearch(CustomerRecallSearchTextBox.Text))
				                                    .OrderBy(c => c.Name)
				                                    .Take(20)
				                                    .Select(c => new CustomerSearch.CustomerViewModel(c))
				                                    .ToArray();

				CustomerRecallCustomersList.ItemsSource = matchingCustomers;
				CustomerRecallCustomersList.Visibility = Visibility.Visible;

				CustomerRecallCustomersList.Visibility = (matchingCustomers.Length > 0).BoolToVisible();
				CustomerRecallSearchNoResults.Visibility = (matchingCustomers.Length == 0).BoolToVisible();
			}
			else
			{
				CustomerRecallCustomersList.ItemsSource = null;
				CustomerRecallCustomersList.Visibility = Visibility.Hidden;
				CustomerRecallSearchNoResults.Visibility = Visibility.Hidden;
			}
		}
		/// <summary>
		/// Loads the chosen customer's details from the API and lists their recent sales. An empty
		/// list is turned into an exception so the failure dialog shows it.
		/// </summary>
		private void CustomerSearchItem_Click(object sender, RoutedEventArgs e)
		{
			var customer = ((e.OriginalSource as FrameworkElement).DataContext as CustomerSearch.CustomerViewModel).Customer;
			new AsyncActionDialog()
			{
				ActionMessage = "Loading Customer Sales",
				FailureMessage = "Failed To Load Customer Sales",
				TranslateException = TranslateCustomerLoadSalesException,
				Action = () =>
				{
					_customerDetails = ApiDelegate.CustomerCurrentDetails(customer.ID, true);

					if (_customerDetails.RecentSales == null ||
					    _customerDetails.RecentSales.Length == 0)
						throw new Exception("Customer has no sales.");
				},
				ActionSuccess = () =>
				{
					var matchingSales = _customerDetails.RecentSales.Select(s => new NewSaleModelRecallViewModel(s)).ToArray();

					SearchResultsCustomerName.Text = customer.CompleteName;
					CustomerRecallCustomerContainer.Visibility = Visibility.Hidden;
					CustomerRecallSalesContainer.Visibility = Visibility.Visible;
					lvCustomerSalesListSearch.ItemsSource = matchingSales;
					lvCustomerSalesList.ScrollIntoView(matchingSales[0]);
					MainWindow.SalesScreen.HideKeyboard();
				}
			}.Act();
		}
		private void CancelCustomerRecallButton_Click(object sender, RoutedEventArgs e)
		{
			CustomerRecallSearchTextBox.Text = string.Empty;
			CustomerRecallCustomerContainer.Visibility = Visibility.Visible;
			CustomerRecallSalesContainer.Visibility = Visibility.Hidden;
			lvCustomerSalesListSearch.ItemsSource = null;
			CustomerRecallSearchTextBox.Focus();
			MainWindow.SalesScreen.ShowKeyboard();
		}

		/// <summary>
		/// Relies on the exact message text thrown in CustomerSearchItem_Click, so changing either
		/// string stops this match and the message then gets the default retryable failure
		/// handling.
		/// </summary>
		private TranslateExceptionResult TranslateCustomerLoadSalesException(Exception ex)
		{
			if (ex.Message == "Customer has no sales.")
				return new TranslateExceptionResult(ex.Message) { EnableRetry = false };
			return null;
		}

		/// <summary>
		/// Entering the customer or search tab raises the keyboard and focuses its box. Leaving one
		/// of them runs the delayed focus check, which hides the keyboard unless another search box
		/// has focus.
		/// </summary>
		private void RecallTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count == 1)
			{
				if (e.AddedItems[0] == CustomersTabItem || e.AddedItems[0] == SearchTabItem)
				{
					MainWindow.SalesScreen.ShowKeyboard();

					if (e.AddedItems[0] == SearchTabItem)
						SearchText.Focus();
					else
						CustomerRecallSearchTextBox.Focus();
					return;
				}
			}
			if (e.RemovedItems.Count == 1)
			{
				if (e.RemovedItems[0] == CustomersTabItem || e.RemovedItems[0] == SearchTabItem)
				{
					Search_LostFocus(null, null);
				}
			}
		}
		/// <summary>
		/// Debounces typing: every change discards the pending timer and starts a new 600 ms one,
		/// so the search runs only after a 600 ms pause.
		/// </summary>
		private void Search_SearchTextChanged(object sender, TextChangedEventArgs e)
		{
			if (_searchDt != null)
			{
				_searchDt.Stop();
				_searchDt = null;
			}

			_searchDt = new DispatcherTimer(TimeSpan.FromMilliseconds(600), DispatcherPriority.Normal, searchDt_Tick, this.Dispatcher);					
			_searchDt.Start();	
		}

		/// <summary>
		/// Stops the one-shot timer, skips a query equal to the last one sent, hides the results
		/// for empty text, and otherwise searches the server and shows either the result list or
		/// the no-results message.
		/// </summary>
		private void searchDt_Tick(object sender, EventArgs e)
		{
			if (_searchDt != null)
			{
				_searchDt.Stop();
				_searchDt = null;
			}
			
			var search = SearchText.Text;

			if (_lastSearch == search)
			{
				return;
			}
			_lastSearch = search;

			if (string.IsNullOrEmpty(search))
			{
				lvSearchResults.Visibility = Visibility.Hidden;
				SearchNoResults.Visibility = Visibility.Hidden;
				return;
			}

			Public.Model.Sale[] sales = null;
			
			SearchAsyncProgressBar.StartAsync(() => {
				var client = ApiClient.Create("salehistory/search?query={0}", search);
				sales = client.Get<Public.Model.Sale[]>();
			}, () => {
				if (sales == null || sales.Length == 0)
				{
					lvSearchResults.Visibility = Visibility.Hidden;
					SearchNoResults.Visibility = Visibility.Visible;
				}
				else
				{
					lvSearchResults.ItemsSource = sales.Select(s => new NewSaleModelRecallViewModel(s));
					lvSearchResults.Visibility = Visibility.Visible;
					SearchNoResults.Visibility = Visibility.Hidden;
				}
			});
		}


		/// <summary>
		/// Text boxes whose focus decides whether the on-screen keyboard stays up; a new array is
		/// built on every access.
		/// </summary>
		private TextBox[] FocusCheck => new ExtendedTextBox[]
		{
			lvParkedAllSearch,
			lvParkedSearch,
			lvRecentSearch,
			lvRecentAllSearch,
			SearchText,
			CustomerRecallSearchTextBox,
			lvDateResultsSearch,
			lvCustomerSalesListSearch
		};

		/// <summary>
		/// Waits 200 ms so focus can settle on its next element, then hides the keyboard only if
		/// none of the search boxes holds focus.
		/// </summary>
		private void Search_LostFocus(object sender, RoutedEventArgs e)
		{
			this.Dispatcher.DelayInvoke(200, o =>
			{
				if (FocusCheck.All(fc => !fc.IsFocused))
				{
					MainWindow.SalesScreen.HideKeyboard();
				}
			}, null);
		}
		/// <summary>
		/// Uses the same 200 ms delay and does nothing if the dialog has closed meanwhile, so the
		/// keyboard is not raised after dismissal.
		/// </summary>
		private void Search_GotFocus(object sender, RoutedEventArgs e)
		{
			this.Dispatcher.DelayInvoke(200, o =>
			{
				if (!IsVisible)
					return;

				if (FocusCheck.Any(fc => fc.IsFocused))
				{
					MainWindow.SalesScreen.ShowKeyboard();
				}
			}, null);
		}
	}
}
