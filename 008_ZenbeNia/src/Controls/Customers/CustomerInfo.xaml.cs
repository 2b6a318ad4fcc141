/*
 * Shows a customer's details in a dialog and turns the user's choice into one CustomerInfoResult
 * for the caller. ShowAsync must run first: it stores the customer and callback, builds the view
 * model the XAML binds to, and sets which action buttons are visible. Each action handler builds a
 * result and passes it to SetResult, which closes the dialog and then invokes the stored callback.
 * The back button closes without calling the callback. The pay-account button opens a nested
 * dialog and only refreshes the view model.
 */
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.Customers
{
    public partial class CustomerInfo : AsyncDialog
    {
        CustomerInfoViewModel _viewModel;
        Customer _customer;
        /// <summary>
        /// Caller's callback. SetResult runs it after the dialog closes, and the back button never
        /// runs it. A null callback is tolerated.
        /// </summary>
        Action<CustomerInfoResult> _done;

        public CustomerInfo()
        {
            InitializeComponent();
        }

        public void ShowAsync(Customer customer, Action<CustomerInfoResult> done,
            bool canAddToSale, bool canRemoveFromSale)
        {
            _customer = customer;
            _done = done;

            // Setup data context.
            DataContext = _viewModel = new CustomerInfoViewModel(customer);
            // The caller decides whether the sale actions apply, for example only offering removal
            // when this customer is already on the sale.
            RemoveFromSaleButton.Visibility = VisualHelpers.BoolToVisible(canRemoveFromSale);
            AddToSaleButton.Visibility = VisualHelpers.BoolToVisible(canAddToSale);
            // Visible only when charge accounts are enabled for the business and the current user
            // is an admin or staff may edit charge amounts.
            PayAccountButton.Visibility = VisualHelpers.BoolToVisible(
                BusinessProfile.CustomerChargeAccount &&
                (MainWindow.SalesScreen.HasAdminPermissions || BusinessProfile.StaffPermissions.EditChargeAmount));

            // Resets the scroll position and, below, the selected tab, so each showing starts at
            // the top of the first tab.
            AboutScrollViewer.ScrollToTop();
            // Starts loading without waiting on it, so the dialog can appear while data arrives.
            _viewModel.LoadDataAsync();
            RootTabControl.SelectedIndex = 0;

            Show(null, null);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void AppointmentButton_Click(object sender, RoutedEventArgs e)
        {
            // Shared by the buttons of each appointment row. The row's AppointmentViewModel
            // arrives as the button's DataContext, and any other sender is ignored.
            FrameworkElement senderElement = sender as FrameworkElement;
            if (senderElement != null)
            {
                AppointmentViewModel appointment = senderElement.DataContext as AppointmentViewModel;
                if (appointment != null)
                {
                    SetResult(new CustomerInfoResult(CustomerInfoResultType.RecallAppointment)
                    {
                        AppointmentId = appointment.Model.Id
                    });
                }
            }
        }

        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new CustomerInfoResult(CustomerInfoResultType.Edit)
            {
                Customer = _customer
            });
        }

        private void RemoveFromSaleButton_Click(object sender, RoutedEventArgs e)
        {
            // No customer is attached, unlike Edit and AddToSale.
            SetResult(new CustomerInfoResult(CustomerInfoResultType.RemoveFromSale));
        }

        private void AddToSaleButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new CustomerInfoResult(CustomerInfoResultType.AddToSale)
            {
                Customer = _customer
            });
        }

        private void SetResult(CustomerInfoResult result)
        {
            // The callback is passed to Close instead of being called directly, so the caller gets
            // the result as part of closing.
            Close(() => _done?.Invoke(result));
        }

        private void PayAccountButton_Click(object sender, RoutedEventArgs e)
        {
            CreditAccount account = new CreditAccount();
            // Stacks the credit dialog over this one, which stays open. When it finishes, only the
            // charge-account figures are refreshed and no result is reported.
            MainWindow.Current.AddAsyncDialog(account, true);
            account.ShowAsync(_customer, () =>
            {
                _viewModel.OnChargeAccountChange();
            });
        }

        private void RecallSaleButton_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement senderElement = sender as FrameworkElement;
            if (senderElement != null)
            {
                NewSaleModelRecallViewModel sale = senderElement.DataContext as NewSaleModelRecallViewModel;
                if (sale != null)
                {
                    // Only the id is returned. Id is nullable and .Value throws if the sale has
                    // none.
                    SetResult(new CustomerInfoResult(CustomerInfoResultType.RecallSale)
                    {
                        SaleId = sale.Sale.Id.Value
                    });
                }
            }
        }

        private void RecreateSaleButton_Click(object sender, RoutedEventArgs e)
        {
            FrameworkElement senderElement = sender as FrameworkElement;
            if (senderElement != null)
            {
                NewSaleModelRecallViewModel sale = senderElement.DataContext as NewSaleModelRecallViewModel;
                if (sale != null)
                {
                    // Unlike recall, the whole sale object is handed back.
                    SetResult(new CustomerInfoResult(CustomerInfoResultType.RecreateSale)
                    {
                        Sale = sale.Sale
                    });
                }
            }
        }
    }
}
