/*
 * Runs a refund dialog for one recorded sale. Show resets the shared fields, displays the
 * discounted total and the payment list, and passes _result by reference to
 * VisualHelpers.ShowDialog; afterwards it reports whether _result ended true. The first-stage
 * button either refunds the whole sale or recalls the sale from the staff API so one item can be
 * picked. Either way, control then goes to the cash path or the customer-account path. The cash
 * path first sends any eftpos amount to EftposProvider and posts the refund to the API only inside
 * its first callback. Every handler reads the fields Show sets, so Show must run before any button
 * is used.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.SaleRecall;
using ZenbeNia.Service;

namespace ZenbeNia.Controls.Sales_Screen
{
    /// <summary>
    /// Interaction logic for Refund.xaml
    /// </summary>
    public partial class Refund : UserControl
    {
        /// <summary>
        /// Null while the dialog is open, false from the title button, and true from the completion
        /// button; Show returns true only for true.
        /// </summary>
        private bool? _result;
        private Sale _sale;
        /// <summary>
        /// The sale as recalled from the staff API for a single-item refund; its Items list feeds
        /// the picker and gives the index used to remove the refunded item from _sale.
        /// </summary>
        private Sale _singleItemRefundSale;
        private string _accessKey;
        private int? _staffId;
        /// <summary>
        /// Customer to credit on the account path; read for that option's visibility, its label and
        /// the account API calls.
        /// </summary>
        private Customer _customerRefund;

        // Refund a single item
        private SaleItem _refundSingleItem;

        public Refund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show the refund dialog
        /// </summary>
        /// <param name="sale">The sale to refund</param>
        /// <param name="accessKey">The API key to connect on</param>
        /// <param name="staffId">If employee is logged in, their ID</param>
        /// <returns>True if the refund was processed, false otherwise</returns>
        public bool Show(Sale sale, string accessKey, int? staffId)
        {
            // Each per-sale field is reset so an earlier call cannot leak into this refund; a
            // leftover _refundSingleItem would send a whole-sale refund down the single-item
            // branches.
            _customerRefund = null;
            _sale = sale;
            _singleItemRefundSale = null;
            _refundSingleItem = null;
            _accessKey = accessKey;
            _staffId = staffId;
            // Completion paths disable the title button, so it is enabled again for the new sale.
            btnTitle.IsEnabled = true;
            // The whole-sale or single-item choice is offered only when the sale has two or more
            // items; otherwise whole-sale stays checked.
            RefundSaleOptionsContainer.Visibility = sale.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
            RefundEntireSale.IsChecked = true;
            RefundSingleItem.IsChecked = false;

            // Calculate the total
            int discountPercent;
            // The sale's own recorded discount, as it was charged.
            discountPercent = _sale.DiscountPercent;
            // ProcessRefundToCash and RefundToAccountAction repeat this calculation with the same
            // DiscountPercent, so their figures match this opening amount.
            RefundAmount.Text = _sale.Items.GetSaleTotal(discountPercent).Format();

            // Builds one line per payment, as type, dash and formatted amount; the text is copied
            // to the cash-complete stage.
            PaymentList.Text = "";
            foreach (Payment p in _sale.Payments)
            {
                PaymentList.Text += p.TypeText + " - " + p.Amount.Format() + "\r\n";
            }

            CashRefundCompletePayments.Text = PaymentList.Text;
            ShowStage(RefundTypeSelectContainer);

            // AttemptToAddCustomerToSale returns false, so autoHideLoadingSpinner is passed as
            // true.
            bool matched = AttemptToAddCustomerToSale();

            // Set the visibility of the refund to account, off by default (no customer)
            RefundToCustomerAccount.Visibility = RefundOptionsContainer.Visibility = _customerRefund != null ? Visibility.Visible : Visibility.Collapsed;
            // Exactly one destination is checked: cash when no customer is set, the account
            // otherwise.
            RefundToCash.IsChecked = _customerRefund == null;
            RefundToCustomerAccount.IsChecked = _customerRefund != null;
            RefundToCustomerAccount.Content = $"{_customerRefund?.CompleteName}'s Account";

            VisualHelpers.ShowDialog(this, null, ref _result, autoHideLoadingSpinner: !matched);

            // A null _result, meaning neither button set it, counts as not refunded.
            return _result == true;
        }

        /// <summary>
        /// Returns false without assigning _customerRefund, so it stays null as Show left it and
        /// the account option stays collapsed.
        /// </summary>
        private bool AttemptToAddCustomerToSale()
        {
            return false;
        }

        #region Stage visibilities
        /// <summary>
        /// Show a refund stage
        /// </summary>
        /// <param name="showContainer"></param>
        private void ShowStage(Grid showContainer)
        {
            // Exactly one of the four stage grids is visible; passing any other grid hides all
            // four.
            RefundTypeSelectContainer.Visibility = showContainer == RefundTypeSelectContainer ? Visibility.Visible : Visibility.Collapsed;
            CashRefundCompleteContainer.Visibility = showContainer == CashRefundCompleteContainer ? Visibility.Visible : Visibility.Collapsed;
            CustomerAccountRefundCompleteContainer.Visibility = showContainer == CustomerAccountRefundCompleteContainer ? Visibility.Visible : Visibility.Collapsed;
            SingleItemContainer.Visibility = showContainer == SingleItemContainer ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        #region Event handling
        private void btnTitle_Click(object sender, RoutedEventArgs e)
        {
            // Makes Show return false; this button is disabled once a refund completes.
            _result = false;
        }

        private void FirstStageButton_Click(object sender, RoutedEventArgs e)
        {
            if (RefundSingleItem.IsChecked == true)
            {
                // Fetch the sale!
                try
                {
                    StatusBox.ShowMessage("Loading sale details...");
                    // Recalls the full sale, which gives the item IDs the single-item API call
                    // needs. The null-conditional chain passes a null cache when there is no sales
                    // screen or input.
                    _singleItemRefundSale = StaffApiFunctions.RecallSale(_accessKey, _staffId, _sale.ID.Value, MainWindow.SalesScreen?.productCodeInput?.ProductCache?.AllItems);
                    // Count on a null Payments list is null, which also differs from 1, so a
                    // missing payment list is rejected as well.
                    if (_singleItemRefundSale.Payments?.Count != 1)
                    {
                        throw new Exception("Cannot refund a single item on a sale with multiple payments. Please reprocess sale.");
                    }
                    // With fewer than two items there is nothing to pick. _refundSingleItem is
                    // still null, so the chosen destination runs its whole-sale branch at once.
                    if (_singleItemRefundSale.Items.Count < 2)
                    {
                        RefundEntireSale.IsChecked = true;
                        if (RefundToCash.IsChecked == true)
                            RefundToCashAction();
                        if (RefundToCustomerAccount.IsChecked == true)
                            RefundToAccountAction();
                        return;
                    }
                    else
                    {
                        lvRefundItems.ItemsSource = _singleItemRefundSale.Items;
                        // Preselects the first item, so RefundSingleItem_Click has a selection
                        // unless the operator clears it.
                        lvRefundItems.SelectedIndex = 0;

                        ShowStage(SingleItemContainer);
                    }
                    StatusBox.CloseMessage();
                }
                catch (ApiException ex)
                {
                    // Each catch closes the status message itself because this try has no finally.
                    StatusBox.CloseMessage();
                    ExceptionHandler.Handle(ex);
                }
                catch (Exception ex)
                {
                    StatusBox.CloseMessage();
                    ExceptionHandler.Handle("Sale recall error", ex);
                }
            }
            else
            {
                // Each destination runs if its option is checked, cash first.
                if (RefundToCash.IsChecked == true)
                    RefundToCashAction();
                if (RefundToCustomerAccount.IsChecked == true)
                    RefundToAccountAction();
            }
        }
        #endregion

        #region Refund action handling

        /// <summary>
        /// Process a sale, refunding to the customer account (on receipt)
        /// </summary>
        private void RefundToAccountAction()
        {
            try
            {
                StatusBox.ShowMessage(_refundSingleItem != null ? "Refunding item" : "Refunding sale...");

                if (_refundSingleItem != null)
                {
                    RefundSingleItemToAccountApi();
                    // On the single-item branch the sale is written back without the refunded
                    // flag; only the whole-sale branch calls SetSaleRefunded.
                    SaleHistoryClient.AddOrUpdateSale(_sale);
                    CustomerRefundAmount.Text = _refundSingleItem.Total.Format();
                }
                else
                {
                    RefundSaleToAccountApi();
                    SetSaleRefunded(_sale);
                    int discountPercent = _sale.DiscountPercent;
                    CustomerRefundAmount.Text = _sale.Items.GetSaleTotal(discountPercent).Format();
                }

                ShowStage(CustomerAccountRefundCompleteContainer);

                // Disabled once the refund is done, so it can no longer set _result to false.
                btnTitle.IsEnabled = false;
            }
            catch (ApiException ex)
            {
                // On any failure ShowStage is never reached, so the dialog stays on its current
                // stage.
                ExceptionHandler.Handle(ex);
            }
            catch (System.Net.WebException ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            finally
            {
                StatusBox.CloseMessage();
            }
        }

        /// <summary>
        /// Call the API to set the sale as refunded
        /// </summary>
        private void SetSaleRefunded(Sale sale)
        {
            // The sale is flagged as refunded before its history record is written, so the stored
            // sale is marked refunded too.
            _sale.Refunded = true;
            SaleHistoryClient.AddOrUpdateSale(sale);
        }

        /// <summary>
        /// Refund this sale to the customer account
        /// </summary>
        private void RefundSaleToAccountApi()
        {
            ApiRequest request = ApiRequest.Create(ApiRequest.ApiAction.ProductSalesite);
            // The same request ProcessRefundToCash sends, plus refund_customer_id to name the
            // customer to credit.
            request.PostString("&id=" + _sale.ID.ToString() + "&refund_customer_id=" + _customerRefund.ID.ToString(), _accessKey, _staffId);

            // Only the response's Error field is checked; any value other than None becomes an
            // ApiException for the caller's handler.
            ApiResponse.ApiError refundError = request.GetResponse().Error;

            if (refundError != ApiResponse.ApiError.None)
            {
                throw new ApiException("Error processing refund", refundError);
            }
        }

        /// <summary>
        /// Call the API to refund a single item from this sale to the customer account
        /// </summary>
        private void RefundSingleItemToAccountApi()
        {
            // Passes the customer ID as a third argument; the cash path calls the same method
            // without it.
            ApiDelegate.RefundSingleItem(_sale.ID.Value, _refundSingleItem.ItemId.Value, _customerRefund.ID);
        }

        /// <summary>
        /// Process a sale, refunding to the cash register (on receipt)
        /// </summary>
        private void RefundToCashAction()
        {
            if (_refundSingleItem != null)
            {
                // The eftpos sum only decides whether the terminal is used; the terminal is sent
                // the item total. For example, a 12.50 item on a sale paid 40.00 by eftpos sends
                // 12.50, and the cash shown is 12.50 − 12.50 = 0.00.
                decimal totalEftposRefunds = _sale.Payments.Where(p => p.Type == "eftpos").Sum(p => p.Amount);
                decimal refundAmount = _refundSingleItem.Total;
                if (totalEftposRefunds > 0 && EftposProvider.AllowsRefund)
                {
                    // The API work runs only inside the first callback, queued on the UI thread by
                    // Dispatcher.BeginInvoke because it updates controls; the second callback
                    // queues an empty action, leaving the dialog unchanged.
                    EftposProvider.StartRefundTransaction(refundAmount, () =>
                    {
                        Dispatcher.BeginInvoke(new Action(() => {
                            ProcessRefundSingleItemToCash(refundAmount);
                            // Mark eftpos payments as refunded
                            _sale.Payments.First(p => p.Type == "eftpos").Amount -= refundAmount;
                        }));
                    }, () => {
                        Dispatcher.BeginInvoke(new Action(() => {
                            return;
                        }));
                    });
                }
                else
                {
                    // With no eftpos payment, or a provider that does not allow refunds, the whole
                    // item total is shown as cash.
                    ProcessRefundSingleItemToCash(0.00M);
                }
            }
            else
            {
                // Here the whole eftpos sum goes to the terminal. If a 50.00 discounted total was
                // paid 30.00 by eftpos and 20.00 in cash, the terminal refunds 30.00 and
                // ProcessRefundToCash shows 20.00 cash.
                decimal eftposRefunds = _sale.Payments.Where(p => p.Type == "eftpos").Sum(p => p.Amount);
                if (eftposRefunds > 0 && EftposProvider.AllowsRefund)
                {
                    EftposProvider.StartRefundTransaction(eftposRefunds, () =>
                    {
                        Dispatcher.BeginInvoke(new Action(() => {
                            ProcessRefundToCash(eftposRefunds);
                            // Remove eftpos payments from payment list
                            _sale.Payments.RemoveAll(p => p.Type == "eftpos");
                        }));
                    }, () => {
                        Dispatcher.BeginInvoke(new Action(() => {
                            return;
                        }));
                    });
                    // Returning here keeps the cash-only refund below from also running;
                    // completion waits for the terminal callback.
                    return;
                }
                ProcessRefundToCash(0.00M);
            }
        }

        private void ProcessRefundSingleItemToCash(decimal amountRefundedOnEftpos)
        {
            try
            {
                StatusBox.ShowMessage("Refunding item...");
                // The item total taken before the API call is what the cash figure is based on.
                decimal refundAmount = _refundSingleItem.Total;

                ApiDelegate.RefundSingleItem(_sale.ID.Value, _refundSingleItem.ItemId.Value);

                EftposRefundedAmount.Text = amountRefundedOnEftpos.Format();
                EftposRefundedAmount.Visibility = amountRefundedOnEftpos > 0 ? Visibility.Visible : Visibility.Collapsed;
                // The cash figure is the item total less what the terminal refunded.
                CashRefundAmount.Text = (refundAmount - amountRefundedOnEftpos).Format();
                // The original payment list covers the whole sale, so it is hidden for a single
                // item.
                CashRefundCompletePayments.Visibility = Visibility.Collapsed;

                // The position is found in the recalled sale's list and then used to remove from
                // _sale.Items.
                _sale.Items.RemoveAt(_singleItemRefundSale.Items.IndexOf(_refundSingleItem));

                try
                {
                    // Any history write failure is swallowed, so the completion stage still shows
                    // after the API has accepted the refund.
                    SaleHistoryClient.AddOrUpdateSale(_sale);
                }
                catch { }

                ShowStage(CashRefundCompleteContainer);

                btnTitle.IsEnabled = false;
            }
            catch (ApiException ex)
            {
                ExceptionHandler.Handle(ex);
            }
            catch (System.Net.WebException ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            finally
            {
                StatusBox.CloseMessage();
            }
        }

        private void ProcessRefundToCash(decimal eftposRefunds)
        {
            try
            {
                StatusBox.ShowMessage("Refunding sale...");
                ApiRequest request = ApiRequest.Create(ApiRequest.ApiAction.ProductSalesite);
                request.PostString("&id=" + _sale.ID.ToString(), _accessKey, _staffId);

                ApiResponse.ApiError refundError = request.GetResponse().Error;

                if (refundError != ApiResponse.ApiError.None)
                {
                    throw new ApiException("Error processing refund", refundError);
                }

                // Only after the API reports no error is the sale flagged, the history written and
                // the drawer opened.
                SetSaleRefunded(_sale);

                // Open the cash drawer
                CashBox.Open();

                // The same sale discount used for the amount shown at the start is applied here, so
                // the cash figure matches the opening amount less the card refund.
                int discountPercent = _sale.DiscountPercent;
                // With the same discount the opening amount used, the cash figure is that amount
                // less the eftpos part.
                decimal refundAmount = _sale.Items.GetSaleTotal(discountPercent);
                EftposRefundedAmount.Text = eftposRefunds.Format();
                EftposRefundedAmount.Visibility = eftposRefunds > 0 ? Visibility.Visible : Visibility.Collapsed;
                CashRefundAmount.Text = (refundAmount - eftposRefunds).Format();
                // For a whole-sale refund the payment list is shown, unlike the single-item stage.
                CashRefundCompletePayments.Visibility = Visibility.Visible;

                ShowStage(CashRefundCompleteContainer);

                btnTitle.IsEnabled = false;
            }
            catch (ApiException ex)
            {
                ExceptionHandler.Handle(ex);
            }
            catch (System.Net.WebException ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle("Error processing refund", ex);
            }
            finally
            {
                StatusBox.CloseMessage();
            }
        }

        private void CashRefundCompletedButton_Click(object sender, RoutedEventArgs e)
        {
            // The only handler here that makes Show return true.
            _result = true;
        }

        private void RefundSingleItem_Click(object sender, RoutedEventArgs e)
        {
            // If nothing is selected this is null, and both actions then take their whole-sale
            // branch.
            _refundSingleItem = lvRefundItems.SelectedItem as SaleItem;
            if (RefundToCash.IsChecked == true)
                RefundToCashAction();
            if (RefundToCustomerAccount.IsChecked == true)
                RefundToAccountAction();
        }
        #endregion
    }
}
