using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using ZenbeNia.BackgroundSync;
using ZenbeNia.Properties;

namespace ZenbeNia
{
    using System.Windows.Input;

    /// <summary>
    /// Interaction logic for AddAppointment.xaml
    /// </summary>
    public partial class AddAppointment
    {
        private bool? _result;

        
        private Appointment _editingAppointment;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddAppointment" /> class.
        /// </summary>
        public AddAppointment()
        {
            InitializeComponent();
            // The timer is a debounce: each key-up restarts it, so the search runs only after 350
            // ms without typing. It is stopped at once, because this DispatcherTimer constructor
            // starts it.
            _searchTimer = new DispatcherTimer(new TimeSpan(0, 0, 0, 0, 350), DispatcherPriority.Normal, SearchTimer_Tick, Dispatcher);
            _searchTimer.Stop();
        }

        

        private DispatcherTimer _searchTimer;
        private string _lastInputString;

        /// <summary>
        /// Handles the Tick event of the SearchTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            var searchText = "";
            // The search uses whichever of the name or phone box has focus; if neither does, the
            // text is empty and the results are hidden.
            if (CustomerName.HasFocus)
                searchText = CustomerName.Text;
            if (CustomerPhone.HasFocus)
                searchText = CustomerPhone.Text;

            // A tick with the same text as the last search, or with the linked customer's own name
            // or phone as a pick filled them in, just stops the timer, so customers are not filtered
            // again and the customer stays linked.
            if (_lastInputString == searchText || CustomerId != null &&
                CustomerSync.Customers.Any(c => c.ID == CustomerId && (c.CompleteName == searchText || c.AnyPhone == searchText)))
            {
                _searchTimer.Stop();
                return;
            }

            if (string.IsNullOrEmpty(searchText))
            {
                _searchTimer.Stop();
                _lastInputString = searchText;
                SearchResults.Visibility = Visibility.Collapsed;
                return;
            }

            SearchResults.Visibility = Visibility.Visible;
            NoCustomersMessage.Visibility = Visibility.Collapsed;

            _lastInputString = searchText;
            // Editing the search text drops any customer already chosen. Through the CustomerId
            // setter this shows the "Create a New Customer" option again.
            CustomerId = null;
            var custArray = CustomerSync
                .Customers
                .Where(c => c.MatchesSearch(searchText))
                .OrderBy(c => c.CompleteName)
                .Take(20)
                .ToArray();

            CustomerItems.ItemsSource = custArray;
            CustomerItems.Visibility = custArray.Length != 0 ? Visibility.Visible : Visibility.Collapsed;
            NoCustomersMessage.Visibility = custArray.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        

        private string _accessKey;
        private int? _staffId;
        private int? _customerId;


        /// <summary>
        /// Handles the Click event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }

        /// <summary>
        /// Handles the Click event of the DeleteButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            var result = DeleteMessageBox.Show(
                "Delete Appointment",
                "Are you sure you want to delete this appointment? This cannot be undone.",
                "Delete Appointment",
                "Keep Appointment",
                true);
            if (result == ShowDeleteResult.Keep)
                return;

            // Delete and Move only mark the appointment and close the dialog with a true result;
            // the caller acts on these flags.
            _editingAppointment.Delete = true;
            _result = true;
        }

        private int? CustomerId
        {
            get
            {
                return _customerId;
            }
            set
            {
                _customerId = value;
                // "Create a New Customer" is offered only while no existing customer is linked.
                CreateCustomer.Visibility = CustomerId == null ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Handles the Click event of the AcceptButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // IsVisible is checked as well, so a ticked box that is hidden, because a customer is
            // linked, does not need a name.
            if (CreateCustomer.IsVisible && CreateCustomer.IsChecked == true && string.IsNullOrEmpty(CustomerName.Text))
            {
                MessageBox2.Show("Error",
                    "Please enter a name to create a customer.",
                    MessageBoxButton.OK,
                    MessageBox2.Location.Middle,
                    "Ok", "Cancel", "Yes", "No", MessageBox2.MessageBoxColor.Default);
                return;
            }

            _result = true;
        }

        /// <summary>
        /// Handles the Click event of the MoveButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MoveButton_Click(object sender, RoutedEventArgs e)
        {
            _editingAppointment.Move = true;
            _result = true;
        }

        /// <summary>
        /// Handles the SelectionChanged event of the editAddLength control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void editAddLength_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CustomerName?.Focus();
        }

        /// <summary>
        /// Shows the dialog for adding a new appointment.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="accessKey">The access key.</param>
        /// <param name="staffId">The staff id the appointment is with.</param>
        /// <returns></returns>
        public Appointment Show(DateTime start, string accessKey, int? staffId)
        {
            _editingAppointment = null;
            _accessKey = accessKey;
            _lastInputString = string.Empty;
            _staffId = staffId;
            CustomerId = null;
            MoveButton.Visibility = Visibility.Collapsed;
            DeleteButton.Visibility = Visibility.Collapsed;
            CreateCustomer.IsChecked = false;
            CustomerName.Text = string.Empty;
            CustomerPhone.Text = string.Empty;
            CustomerNotes.Text = string.Empty;
            SearchResults.Visibility = Visibility.Collapsed;
            editAddLength.SelectedIndex = 0;
            BackButton.Content = "";
            AcceptButton.Content = "Add Appointment";
            BackButton.Content = start.ToString("f");
            // Show TouchKeyboard if the cursor hiding option is used
            tkKeyboard.Visibility = Settings.Default.HideCursor ? Visibility.Visible : Visibility.Collapsed;

            VisualHelpers.ShowDialog(this, CustomerName, ref _result, null,
                VerticalContentAlignment == VerticalAlignment.Center || VerticalContentAlignment == VerticalAlignment.Stretch);
            if (_result == true)
            {
                return new Appointment
                {
                    CustomerName = CustomerName.Text,
                    Phone = CustomerPhone.Text,
                    Notes = CustomerNotes.Text,
                    Start = start,
                    End = start.AddMinutes((editAddLength.SelectedIndex + 1) * 30),
                    CustomerId = CustomerId,
                    CreateCustomer = CreateCustomer.IsChecked == true
                };
            }

            return null;
        }

        /// <summary>
        /// Shows the specified appointment for editing.
        /// </summary>
        /// <param name="appointment">The appointment.</param>
        /// <param name="accessKey">The access key.</param>
        /// <param name="staffId">The staff id the appointment is with.</param>
        /// <returns></returns>
        public bool Show(Appointment appointment, string accessKey, int? staffId)
        {
            _editingAppointment = appointment;
            _accessKey = accessKey;
            _lastInputString = string.Empty;
            _staffId = staffId;
            CustomerId = appointment.CustomerId;
            // The Move and Delete flags are cleared on every open, so a flag from an earlier
            // session cannot carry over.
            appointment.Move = false;
            appointment.Delete = false;
            MoveButton.Visibility = Visibility.Visible;
            DeleteButton.Visibility = Visibility.Visible;
            SearchResults.Visibility = Visibility.Collapsed;

            if (CustomerId != null)
                CreateCustomer.Visibility = Visibility.Collapsed;
            else
                CreateCustomer.Visibility = appointment.CreateCustomer ? Visibility.Collapsed : Visibility.Visible;

            CreateCustomer.IsChecked = appointment.CreateCustomer;
            BackButton.Content = "";
            AcceptButton.Content = "Update Appointment";
            CustomerName.Text = appointment.CustomerName;
            CustomerPhone.Text = appointment.Phone;
            CustomerNotes.Text = appointment.Notes;
            // This is the reverse of the length mapping: 90 minutes gives 90 / 30 - 1 = 2, "1.5
            // Hours". Only lengths of 30 to 120 minutes in 30-minute steps map onto an item.
            editAddLength.SelectedIndex = (int)(appointment.End - appointment.Start).TotalMinutes / 30 - 1;
            BackButton.Content = appointment.Start.ToString("f");
            // Show TouchKeyboard if the cursor hiding option is used
            tkKeyboard.Visibility = Settings.Default.HideCursor ? Visibility.Visible : Visibility.Collapsed;

            VisualHelpers.ShowDialog(this, CustomerName, ref _result, null,
                VerticalContentAlignment == VerticalAlignment.Center || VerticalContentAlignment == VerticalAlignment.Stretch);
            // After a delete the fields are not written back, and the method still returns true.
            if (_result == true && !appointment.Delete)
            {
                appointment.CustomerName = CustomerName.Text;
                appointment.Phone = CustomerPhone.Text;
                appointment.Notes = CustomerNotes.Text;
                appointment.End = appointment.Start.AddMinutes((editAddLength.SelectedIndex + 1) * 30);
                appointment.CustomerId = CustomerId;
                appointment.CreateCustomer = CreateCustomer.IsChecked == true;
            }

            return _result.Value;
        }

        /// <summary>
        /// Handles the OnKeyUp event of the CustomerSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void CustomerSearch_OnKeyUp(object sender, KeyEventArgs e)
        {
            // Key-up can fire before the constructor has created the timer, so a null timer is
            // ignored.
            if (_searchTimer == null)
                return;

            _searchTimer.Stop();
            _searchTimer.Start();
        }

        /// <summary>
        /// Handles the Click event of the CustomerButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CustomerButton_Click(object sender, RoutedEventArgs e)
        {
            // Each result button's DataContext is the Customer it shows. Picking one links its ID
            // and fills in the name and phone.
            var customer = (sender as Button).DataContext as Customer;
            CustomerId = customer.ID;
            CustomerName.Text = customer.CompleteName;
            CustomerPhone.Text = customer.AnyPhone;
            SearchResults.Visibility = Visibility.Collapsed;
            // Clearing ItemsSource releases the old results.
            CustomerItems.ItemsSource = null;
        }
    }
}
