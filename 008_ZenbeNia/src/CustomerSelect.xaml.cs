/*
 * Lets the user search the locally synced customers and pick one, ask for a new customer, open a
 * customer's info, or cancel. The result goes to the callback passed to ShowAsync. ShowAsync
 * resets the view, shows the dialog and starts a background load of favourite customers, which are
 * listed while the search box is empty. Each text change restarts a 100 ms timer, and only its
 * tick runs the search, so typing quickly triggers one query. Every click handler goes through
 * SetResult, which invokes the callback and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Annotations;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic.Favourites;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for CustomerSelect.xaml
    /// </summary>
    public partial class CustomerSearch : AsyncDialog
    {
        /// <summary>
        /// Customer is left null for Cancel and New results.
        /// </summary>
        public struct CustomerSearchResult
        {
            /// <summary> Defines what the user did. Cancelled, created a new customer, or selected a customer. </summary>
            public DialogResult Result { get; set; }
            /// <summary> Set whenever the user selects a customer. (<see cref="DialogResult.Selected"/>, <see cref="DialogResult.Info"/>) </summary>
            public Customer Customer;
        }
        /// <summary>
        /// The skip button also reports Cancel, so a caller cannot tell skipping from cancelling.
        /// </summary>
        public enum DialogResult
        {
            Cancel,
            New,
            Info,
            Selected
        }
        private readonly DispatcherTimer _refreshTimer;
        /// <summary>
        /// Set by SearchItemInfo_Click so that the next SearchItem_Click returns once without
        /// reporting a second result.
        /// </summary>
        private bool _ignoreSearchItemClick;

        public CustomerSearch()
        {
            InitializeComponent();
            _refreshTimer = new DispatcherTimer(new TimeSpan(0, 0, 0, 0, 100), DispatcherPriority.Normal, RefreshTimer_Tick, Dispatcher);
            // The DispatcherTimer constructor that takes a callback starts the timer at once, so
            // it is stopped here until the user types.
            _refreshTimer.Stop();
            ucMessage.Visibility = Visibility.Collapsed;
        }

        private void LoadFavourites()
        {
            // Favourites are fetched on a pool thread. DisplayFavourites is marshalled back
            // through the Dispatcher because it touches controls. If the fetch throws, nothing is
            // shown and the previous _favourites value stays.
            ThreadPool.QueueUserWorkItem(
                o =>
                {
                    try
                    {
                        _favourites = FavouritesClient.FavouriteCustomers();
                        Dispatcher.BeginInvoke(new Action(DisplayFavourites));
                    }
                    catch
                    {
                        // Could not load favourites - Could be from service or connection type.
                        // Ignore exception and just don't load favourites
                    }
                }
                );
        }

        private void DisplayFavourites()
        {
            if (_favourites != null)
            {
                // Favourite keys that no longer resolve to a customer are dropped. A null
                // _favourites leaves the current list unchanged.
                icSearchResults.ItemsSource = _favourites
                    .Select(f => Legacy.BusinessLogic.Lookup.CustomerFromCustomerIdUnsafe(f.Key))
                    .Where(c => c != null)
                    .Select(c => new CustomerViewModel(c))
                    .ToArray();
            }
        }

        private string _lastInputString;
        private Action<CustomerSearchResult> _done;
        private FavouritesItem<int>[] _favourites;

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking after a search. The next tick sees the same trimmed text and
            // stops it. For example, "ab" followed by "ab " trims to the same value, so no new
            // query runs.
            if (_lastInputString == txtSearch.Text.Trim())
            {
                // We're already showing the results from this text - Just stop the timer
                _refreshTimer.Stop();
                return;
            }

            _lastInputString = txtSearch.Text.Trim();

            // An empty or whitespace-only box clears the results and falls back to favourites, if
            // they have loaded.
            if (string.IsNullOrEmpty(_lastInputString))
            {
                // Hide search results
                ucMessage.Visibility = Visibility.Collapsed;
                icSearchResults.ItemsSource = null;
                DisplayFavourites();
                return;
            }

            // Matches are ordered by Name before Take, so the first ten alphabetically are shown,
            // not the first ten found.
            var results = CustomerSync.Customers
                .Where(c => c.MatchesSearch(_lastInputString))
                .OrderBy(c => c.Name)
                .Take(10)
                .Select(c => new CustomerViewModel(c))
                .ToArray();

            icSearchResults.ItemsSource = results;
            if (results.Length == 0)
            {
                ucMessage.Visibility = Visibility.Visible;
                ucMessage.Content = "No customers found.";
            }
            else
            {
                ucMessage.Visibility = Visibility.Collapsed;
            }
        }

        private void SetResult(CustomerSearchResult result)
        {
            // The callback runs before Close. It may be null, in which case the dialog just
            // closes.
            _done?.Invoke(result);
            Close();
        }

        /// <summary>
        /// Show a search for a customer to allow the user to select a customer, create a new customer, or cancel (null customer)
        /// </summary>
        /// <param name="done">Callback for result of dialog operation</param>
        /// <param name="title">Heading for dialog - Defaults to "Customers"</param>
        /// <param name="hintMessage">Hint displayed in search</param>
        /// <param name="skipButton">False to hide the skip button, true otherwise</param>
        public void ShowAsync(Action<CustomerSearchResult> done, string title = "", string hintMessage = "", bool skipButton = false)
        {
            _done = done;
            if (!string.IsNullOrEmpty(title))
            {
                TitleText.Text = title;
            }

            // With skipButton true, back is disabled and skip is shown. With false, the reverse.
            BackButton.IsEnabled = !skipButton;
            SkipButton.Visibility = VisualHelpers.BoolToVisible(skipButton);

            // The hint label is hidden when the message is empty.
            HintMessage.Visibility = VisualHelpers.BoolToVisible(hintMessage.Length > 0);
            HintMessage.Content = hintMessage;
            ucMessage.Visibility = Visibility.Collapsed;
            // Hidden only when a staff member is set and DisableAddCustomer is true. With no
            // StaffId the button always shows.
            NewCustomerButton.Visibility = VisualHelpers.BoolToVisible(!MainWindow.SalesScreen.StaffId.HasValue || !BusinessProfile.StaffPermissions.DisableAddCustomer);
            txtSearch.Text = string.Empty;
            Show(txtSearch, null);
            // Favourites load after the dialog is shown, so the list fills in when the fetch
            // completes.
            LoadFavourites();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new CustomerSearchResult
            {
                Result = DialogResult.Cancel
            });
        }

        private void NewCustomerButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new CustomerSearchResult
            {
                Result = DialogResult.New
            });
        }

        private void txtSearch_SearchTextChanged(object sender, EventArgs e)
        {
            // The timer is assigned after InitializeComponent, so this event can fire before it
            // exists.
            if (_refreshTimer == null) return;
            // Stop then Start restarts the full 100 ms interval on each change.
            _refreshTimer.Stop();
            _refreshTimer.Start();
        }

        private void SkipButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new CustomerSearchResult
            {
                Result = DialogResult.Cancel
            });
        }

        private void SearchItemInfo_Click(object sender, RoutedEventArgs e)
        {
            // The customer comes from the DataContext of the clicked element, which is expected to
            // be a CustomerViewModel.
            _ignoreSearchItemClick = true;
            // Return Info result with customer
            SetResult(new CustomerSearchResult
            {
                Customer = ((CustomerViewModel)((FrameworkElement)e.OriginalSource).DataContext).Customer,
                Result = DialogResult.Info
            });
        }

        private void SearchItem_Click(object sender, RoutedEventArgs e)
        {
            if (_ignoreSearchItemClick)
            {
                _ignoreSearchItemClick = false;
                return;
            }
            // Return Selected result with customer
            SetResult(new CustomerSearchResult
            {
                Result = DialogResult.Selected,
                Customer = ((CustomerViewModel)((FrameworkElement)e.OriginalSource).DataContext).Customer
            });
        }

        /// <summary>
        /// Closes without invoking the callback, so the caller receives no result.
        /// </summary>
        internal void Cancel()
        {
            Close();
        }

        public class CustomerViewModel
        {
            private Customer _customer;
            public CustomerViewModel(Customer customer)
            {
                _customer = customer;
            }

            public Customer Customer => _customer;

            public string Name => _customer.CompleteName;
            public string Company => _customer.Company;
            public bool HasCompany => !string.IsNullOrEmpty(_customer.Company);
            /// <summary>
            /// Non-empty phone, mobile and address are joined with " / ", and line breaks in the
            /// address become spaces. For example, phone "123" and address "A\r\nB" give "123 / A
            /// B".
            /// </summary>
            public string OtherDetails
            {
                get
                {
                    List<string> details = new List<string>();
                    if (!string.IsNullOrEmpty(_customer.Phone))
                        details.Add(_customer.Phone);
                    if (!string.IsNullOrEmpty(_customer.PhoneMob))
                        details.Add(_customer.PhoneMob);
                    if (!string.IsNullOrEmpty(_customer.Address))
                        details.Add(_customer.Address.Replace("\r\n", " "));

                    return string.Join(" / ", details);
                }
            }
            /// <summary>
            /// Rebuilds the OtherDetails string on each read.
            /// </summary>
            public bool OtherDetailsVisible => !string.IsNullOrEmpty(OtherDetails);
        }
    }
}
