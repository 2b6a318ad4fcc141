/*
 * Lets the user pick a customer for the current sale, either from a filtered list or by scanning a
 * customer card, and then reports the choice through Done. ViewLoaded wires up the view's buttons
 * and filter box, and each filter change stores the text and reloads the list. Every route to a
 * selection ends in CustomerSelected: a list tap, a single card match, or a pick from the selector
 * shown when a card matches several customers. CustomerSelected sets the sale's customer unless
 * RefundMode is on, pops this controller, may show a membership expiry reminder, and then invokes
 * Done. The New Customer button passes RefundMode and Done on to CustomerCrudController.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Crud;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class AddCustomerToSaleController
        : ViewControllerBase<IAddCustomerToSaleView>
        , IBarcodeScannerListener
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IStoreManager _storeManager;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly AppLogic.Settings.IExtendedSettingsHelper _extendedSettings;

        /// <summary>
        /// Starts empty, so the first ReloadItems call in ViewLoaded sends an empty search to the
        /// lookup.
        /// </summary>
        private string _filter = string.Empty;

        public AddCustomerToSaleController(
            ISaleManager saleManager,
            ILookupService lookupService,
            IDeviceInfo deviceInfo,
            IViewService viewService,
            IMessageBox messageBox,
            IStoreManager storeManager,
            ISyncService syncService, 
            IUserSession userSession, 
            AppLogic.Settings.IExtendedSettingsHelper extendedSettings)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
            _syncService = syncService;
            _userSession = userSession;
            _extendedSettings = extendedSettings;
        }

        /// <summary>
        /// Receives the chosen customer after this controller has been popped. It is also handed to
        /// CustomerCrudController, so a newly created customer comes back to the caller the same
        /// way.
        /// </summary>
        public Action<Customer> Done { get; set; }

        /// <summary>
        /// When true, a selection is only reported through Done and the sale's customer is left
        /// alone. It also changes the title and tells the crud controller not to set the customer
        /// on the sale.
        /// </summary>
        public bool RefundMode { get; internal set; }

        protected override void ViewLoaded()
        {
            // The list is loaded before any handlers are attached, so it first shows results for
            // the empty filter.
            ReloadItems();

            View.Title = "Add Customer To Sale";

            if (RefundMode)
            {
                View.Title = "Select Customer";
            }

            View.AddCustomer.Clicked += View_AddClicked;
            View.AddCustomer.Text = "New Customer";
            // Visibility is worked out once at load time, so a later change to the profile or
            // session shows only when the view loads again.
            View.AddCustomer.Visible = CanAddCustomer(_syncService, _userSession);

            View.Cancel.Clicked += (s, e) => PopViewController();

            View.Filter.Label = "Search";
            View.Filter.Hint = "Name, phone or company";
            View.Filter.KeyboardType = TextBoxKeyboard.Qwerty;
            View.Filter.Changed += (s, e) => SetFilter(View.Filter.Text);
        }

        /// <summary>
        /// Returns false if either service, the business profile or the current session is missing.
        /// Otherwise adding is allowed unless the profile has DisableAddCustomer, and in that case
        /// only an admin may add; for example, with the setting on and a non-admin user the result
        /// is false.
        /// </summary>
        internal static bool CanAddCustomer(ISyncService syncService, IUserSession userSession)
        {
            if (syncService?.BusinessProfile == null || userSession?.CurrentSession == null)
            {
                return false;
            }

            return !syncService.BusinessProfile.HasStaffSetting(StaffSettings.DisableAddCustomer) ||
                   PermissionsHelper.IsAdmin(userSession);
        }

        private void View_AddClicked(object sender, EventArgs e)
        {
            // On Windows this picker is popped before the crud screen is pushed, so the crud
            // screen takes its place; on other platforms the picker stays underneath.
            if (_deviceInfo.Platform == Platforms.Windows)
            {
                PopViewController();
            }

            PushViewController<CustomerCrudController>(c =>
            {
                // Matches CustomerSelected, which sets the sale's customer only outside refund
                // mode.
                c.SetCustomerOnCurrentSale = !RefundMode;
                c.Done = Done;
            });
        }

        private void SetFilter(string filter)
        {
            _filter = filter;
            ReloadItems();
        }

        private void ReloadItems()
        {
            // Deactivated customers are removed before sorting and taking 20, so the list holds at
            // most the 20 alphabetically first active customers. The lookup is also told whether
            // memberships should be shown.
            View.Customers.Items = _lookupService.LookupCustomers(_filter, _storeManager.CurrentStoreId, _syncService.BusinessProfile.HasSetting(BusinessSettings.ShowCustomerMemberships))
                .Where(c => !c.Deactivated)
                .OrderBy(c => c.GetFullName())
                .Take(20)
                .Select(c => new CustomerListItemViewModel(c, CustomerSelected, CustomerInfoSelected));
        }

        private void CustomerInfoSelected(CustomerListItemViewModel customer)
        {
            PushViewController<CustomerInfoController>(c => c.Customer = customer.Customer);
        }

        private void CustomerSelected(CustomerListItemViewModel customer)
        {
            CustomerSelected(customer.Customer);
        }

        /// <summary>
        /// Order matters: the sale is updated, the controller pops, the reminder is queued, and
        /// only then is Done called, after this screen has left the stack.
        /// </summary>
        private void CustomerSelected(Customer customer)
        {
            if (!RefundMode)
            {
                _saleManager.SetCustomer(customer);
            }

            PopViewController();

            ShowMembershipExpiryReminder(customer);

            Done?.Invoke(customer);
        }

        #region IBarcodeScannerListener


        /// <summary>
        /// Exactly one card match selects that customer at once. Several matches open a selector in
        /// which each entry calls CustomerSelected. A null or empty result shows an error naming
        /// the scanned barcode.
        /// </summary>
        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            var customers = _lookupService.LookupCustomerCard(barcode);

            if (customers != null && customers.Length == 1)
            {
                 CustomerSelected(customers[0]);
                return;
            }

            if (customers != null && customers.Length > 1)
            {
                ViewService.ShowSelector("Select Customer",
                    customers.Select(c => new ContextMenuItem(c.GetCompanyAndFullName(), () => CustomerSelected(c))),
                    true);
                return;
            }

            MessageBox.ShowMessage("Error", "No customer found with card number " + barcode);
        }

        #endregion

        private void ShowMembershipExpiryReminder(Customer customer)
        {
            string message;
            // If no stored config is found, a default MembershipConfig is used instead.
            _extendedSettings.TryGetObject("MembershipConfig", out MembershipConfig memberConfig);
            if (memberConfig == null)
            {
                memberConfig = new MembershipConfig();
            }
            bool valid = true;
            if (customer?.MembershipExpiryDate != null)
            {
                // Expired and upcoming dates both reach the reminder; the day count below decides.
                valid = false;
            }
            if (!valid && memberConfig.MembershipEnabled)
            {
                // TimeSpan.Days truncates toward zero. For example, 36 hours left gives 1 ("1
                // day"), 12 hours left or 12 hours past both give 0 ("expires today"), and 30
                // hours past gives -1 ("has expired"). The reminder is shown only when this count
                // is at or below MembershipExpiryWarningDays.
                int days = (customer.MembershipExpiryDate.Value - DateTime.UtcNow).Days;
                if(days <= memberConfig.MembershipExpiryWarningDays)
                {
                    if (days > 1)
                    {
                        message = $"The customer's membership will expire in {days} days.";
                    }
                    else if (days == 1)
                    {
                        message = $"The customer's membership will expire in 1 day.";
                    }
                    else if (days == 0)
                    {
                        message = $"The customer's membership expires today.";
                    }
                    else
                    {
                        message = $"The customer's membership has expired.";
                    }

                    // Called from CustomerSelected after PopViewController, so the message is
                    // raised once this picker has been popped.
                    UpdateUi(() => { MessageBox.ShowMessage("Membership Expiry Reminder", message); });
                }
                
            }
        }
    }
}
