/*
 * Runs a refund dialog for a recorded sale. ShowAsync resets the per-sale state and shows the
 * first stage, where the user picks whole sale or single item and cash or customer account. For a
 * single-item refund, the sale is first recalled from the staff API and its items are listed;
 * picking an item then runs the same cash or account path as a whole sale. For cash refunds, any
 * EFTPOS-paid part goes to the terminal first, and the server refund starts only from the
 * terminal's success callback, marshalled onto the dispatcher. Server calls run inside
 * AsyncActionDialog actions, and screen updates and sale history saves happen in their success
 * handlers.
 */
using ZenbeNia.Eftpos;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic.SaleRecall;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    /// <summary>
    /// Interaction logic for LegacyRefund.xaml
    /// </summary>
    public partial class LegacyRefund : AsyncDialog
    {   
       
        /// <summary>
        /// The sale being refunded and the object saved to sale history; single-item cash refunds
        /// edit its item and payment lists in place.
        /// </summary>
        private Sale _sale;
        /// <summary>
        /// Copy of the sale recalled from the API for single-item refunds; its Items feed the item
        /// list, so a selected item comes from this list rather than from _sale.Items.
        /// </summary>
        private Sale _singleItemRefundSale;
        private string _accessKey;
        private int? _staffId;
        private Action _onRefunded;
        /// <summary>
        /// Customer whose account receives the refund; while null, the account option is hidden and
        /// cash is preselected.
        /// </summary>
        private Customer _customerRefund;
        /// <summary>
        /// Item chosen for a single-item refund; while null, the cash and account actions refund
        /// the whole sale.
        /// </summary>
        private SaleItem _refundSingleItem;

        public LegacyRefund()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears any single-item state left from a previous use and rebuilds every displayed value
        /// from the given sale, so the dialog can be reused across sales.
        /// </summary>
        public void ShowAsync(Sale sale, string accessKey, int? staffId, Action onRefunded)
        {
            _customerRefund = null;
            _sale = sale;
            _singleItemRefundSale = null;
            _refundSingleItem = null;
            _accessKey = accessKey;
            _staffId = staffId;
            _onRefunded = onRefunded;

            btnTitle.IsEnabled = true; // Allow a cancel until sale is refunded
            // A one-item sale offers no single-item choice, because refunding its item equals
            // refunding the sale.
            RefundSaleOptionsContainer.Visibility = sale.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
            RefundEntireSale.IsChecked = true;
            RefundSingleItem.IsChecked = false;

            // The total takes the sale's own recorded discount, as it was charged.
            int discountPercent = _sale.DiscountPercent;
            RefundAmount.Text =Finance.Format(Finance.GetSaleTotal( _sale.Items, discountPercent));
            PaymentList.Text = string.Empty;
            // Each payment adds one line, so an EFTPOS and a cash payment give two lines; the same
            // text is copied to the cash completion stage.
            foreach (ZenbeNia.Payment payment in _sale.Payments)
            {
                PaymentList.Text += payment.TypeText + " - " + Finance.Format(payment.Amount) + "\r\n";
            }
            CashRefundCompletePayments.Text = PaymentList.Text;
            ShowStage(RefundTypeSelectContainer);
            AttemptToAddCustomerToSale();

            // Runs after the customer lookup so the account option, its label and the default
            // choice follow whether a customer was found.
            RefundToCustomerAccount.Visibility = RefundOptionsContainer.Visibility = VisualHelpers.BoolToVisible(_customerRefund != null);
            RefundToCash.IsChecked = _customerRefund == null;
            RefundToCustomerAccount.IsChecked = _customerRefund != null;
            RefundToCustomerAccount.Content = _customerRefund?.CompleteName + "'s Account";

            base.Show();
        }


        private bool AttemptToAddCustomerToSale()
        {

                return false;
            

        }




        /// <summary>
        /// Shows exactly one of the four stage grids and collapses the rest; passing any other grid
        /// hides all four.
        /// </summary>
        private void ShowStage(Grid showContainer)
        {
            RefundTypeSelectContainer.Visibility = VisualHelpers.BoolToVisible(showContainer == RefundTypeSelectContainer);
            CashRefundCompleteContainer.Visibility = VisualHelpers.BoolToVisible(showContainer == CashRefundCompleteContainer);
            CustomerAccountRefundCompleteContainer.Visibility = VisualHelpers.BoolToVisible(showContainer == CustomerAccountRefundCompleteContainer);
            SingleItemContainer.Visibility = VisualHelpers.BoolToVisible(showContainer == SingleItemContainer);
        }

        private void btnTitle_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void FirstStageButton_Click(object sender, RoutedEventArgs e)
        {
            // Single-item mode stops here, because no refund can start until an item is chosen on
            // the next stage.
            if (RefundSingleItem.IsChecked == true)
            {
                LoadSingleItemRefund();
                return;
            }
            if (RefundToCash.IsChecked == true)
            {
                RefundToCashAction();
            }
            if (RefundToCustomerAccount.IsChecked == true)
            {
                RefundToAccountAction();
            }
        }

        private void LoadSingleItemRefund()
        {
            new AsyncActionDialog
            {
                ActionMessage = "Loading Sale Details",
                FailureMessage = "Failed To Load Sale Details",

                Action = () =>
                {

                    // The product cache argument is null when the sales screen or its product
                    // input is not loaded.
                    _singleItemRefundSale = StaffApiFunctions.RecallSale(_accessKey, _staffId, _sale.ID.Value, MainWindow.SalesScreen?.productCodeInput?.ProductCache?.AllItems);
                    // A null payment list also fails this check, so it throws as well.
                    if (_singleItemRefundSale.Payments?.Count != 1)
                    {
                        throw new Exception("Cannot refund a single item on a sale with multiple payments. Please reprocess sale.");
                    
                    }


                },

                ActionSuccess = () =>
                {
                    // With fewer than two items on the recalled sale, the whole sale is refunded
                    // through the chosen method instead of showing a one-entry list;
                    // _refundSingleItem is still null, so the actions take their whole-sale paths.
                    if (_singleItemRefundSale.Items.Count < 2)
                    {
                        RefundEntireSale.IsChecked = true;
                        if (RefundToCash.IsChecked == true)
                        {
                            RefundToCashAction();
                        }
                        if (RefundToCustomerAccount.IsChecked == true)
                        {
                            RefundToAccountAction();
                        }
                        return;
                    }
                    lvRefundItems.ItemsSource = _singleItemRefundSale.Items;
                    // Preselecting the first row gives RefundSingleItem_Click an item unless the
                    // user clears the selection.
                    lvRefundItems.SelectedIndex = 0;
                    ShowStage(SingleItemContainer);
                }
            }.Act();
        }


        private void RefundToAccountAction()
        {
            new AsyncActionDialog
            {
                ActionMessage = _refundSingleItem != null ? "Refunding Item" : "Refunding Sale",
                FailureMessage = "Failed To " + (_refundSingleItem != null ? "Refunding Item" : "Refunding Sale"),

                Action = () =>
                {
                    // A single-item account refund saves the sale without marking it refunded,
                    // since the rest of the sale still stands.
                    if (_refundSingleItem != null)
                    {
                        // Action runs off the UI thread; ActionSuccess shows the item value.
                        RefundSingleItemToAccountApi();
                        SaleHistoryClient.AddOrUpdateSale(_sale);
                        return;
                    }
                     RefundSaleToAccountApi();
                    SetSaleRefunded(_sale);

                },
                ActionSuccess = () =>
                {
                    CustomerRefundAmount.Text = Finance.Format(_refundSingleItem != null ? Finance.GetItemTotal(_refundSingleItem) : Finance.GetSaleTotal( _sale.Items, _sale.DiscountPercent));
                    ShowStage(CustomerAccountRefundCompleteContainer);
                    // With the title button disabled, the dialog can be left only through the
                    // completion button, which passes the refund callback to Close.
                    btnTitle.IsEnabled = false;
                }
            }.Act();
        }


        private void SetSaleRefunded(Sale sale)
        {
            // Marks the sale refunded before saving the history entry, so the stored sale is
            // marked refunded too.
           _sale.Refunded = true;
            SaleHistoryClient.AddOrUpdateSale(sale);
        }


    
        private void RefundSaleToAccountApi()
        {
            ApiRequest request = ApiRequest.Create(ApiRequest.ApiAction.RefundSale);
            // Dereferences _customerRefund, so this path needs a customer to be set.
            request.PostString("&id=" + _sale.ID.ToString() + "&refund_customer_id=" + _customerRefund.ID.ToString(), _accessKey, _staffId);
            ApiResponse.ApiError error = request.GetResponse().Error;
            if (error != ApiResponse.ApiError.None)
            {
                // Throwing here skips SetSaleRefunded, which follows this call in the same action,
                // so a failed refund leaves the sale unmarked.
                throw new ApiException("Error processing refund", error);
            }
        }

        private void RefundSingleItemToAccountApi()
        {
            // Passes the customer ID as a third argument; the cash path calls the same delegate
            // with only the sale and item IDs.
            ZenbeNia.Service.ApiDelegate.RefundSingleItem(_sale.ID.Value, _refundSingleItem.ItemId.Value, _customerRefund.ID);

        }


        private void RefundToCashAction()
        {
            if (_refundSingleItem != null)
            {
                // Total paid by EFTPOS across all payments; a positive total with a terminal that
                // allows refunds sends the item amount to the terminal first.
                decimal eftposRefunds =_sale.Payments.Where(p => p.Type == "eftpos").Sum(p => p.Amount);
                decimal refundAmount = Finance.GetItemTotal(_refundSingleItem);
                if (eftposRefunds > 0 && EftposProvider.AllowsRefund)
                {
                    // Example: a 12.50 item on a sale paid 20.00 by EFTPOS refunds 12.50 on the
                    // terminal, then the server refund runs, the EFTPOS payment drops to 7.50 and
                    // the cash line shows 0.00.
                    EftposProvider.StartRefundTransaction(
                        refundAmount,
                        () => Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ProcessRefundSingleItemToCash(refundAmount);
                            // Subtracts the item amount from the first EFTPOS payment only.
                            _sale.Payments.First(p => p.Type == "eftpos").Amount -= refundAmount;
                        })),
                        () => Dispatcher.BeginInvoke(new Action(() =>
                        {
                             //Refund failed - leave the window open
                        })));
                    return;
                }
                // With no EFTPOS part or no terminal refund support, the whole item amount is
                // shown as cash.
                ProcessRefundSingleItemToCash(0);
                return;
            }
           
            decimal eftposRefunds2 = _sale.Payments.Where(p => p.Type == "eftpos").Sum(p => p.Amount);
            if (eftposRefunds2 > 0 && EftposProvider.AllowsRefund)
            {
                // The terminal refunds the full EFTPOS total. For example, a 50.00 sale paid 30.00
                // by EFTPOS and 20.00 in cash refunds 30.00 on the terminal, and
                // ProcessRefundToCash then shows 20.00 as cash.
                EftposProvider.StartRefundTransaction(
                    eftposRefunds2,
                    () => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        ProcessRefundToCash(eftposRefunds2);
                        // Drops the EFTPOS payments from the local sale once the terminal has
                        // refunded them.
                        _sale.Payments.RemoveAll(p => p.Type == "eftpos");
                    })),
                    () => Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Refund failed - leave the window open
                    })));
                return;
            }
            ProcessRefundToCash(0);
        }

        private void ProcessRefundSingleItemToCash(decimal amountRefundedOnEftpos)
        {
            // Computed once, before the dialog starts, so the success handler uses the same item
            // total.
            decimal refundAmount = Finance.GetItemTotal(_refundSingleItem);
            new AsyncActionDialog
            {
                ActionMessage = "Refunding Item",
                FailureMessage = "Failed To Refund Item",

                Action = () =>
                {
                    ZenbeNia.Service.ApiDelegate.RefundSingleItem(_sale.ID.Value, _refundSingleItem.ItemId.Value);
                },

                ActionSuccess = () =>
                {
                    EftposRefundedAmount.Text = Finance.Format(amountRefundedOnEftpos);
                    EftposRefundedAmount.Visibility = amountRefundedOnEftpos > 0 ? Visibility.Visible : Visibility.Collapsed;
                    // The cash part is the item total less the terminal part, so a 12.50 item with
                    // nothing refunded by EFTPOS shows 12.50.
                    CashRefundAmount.Text = Finance.Format(refundAmount - amountRefundedOnEftpos);
                    // The payment list describes the whole sale, so it is hidden for an item
                    // refund.
                    CashRefundCompletePayments.Visibility = Visibility.Collapsed;
                    // The index comes from the recalled sale's list but is applied to _sale.Items,
                    // so both lists must hold the items in the same order; an item absent from the
                    // recalled list gives -1, and RemoveAt then throws.
                    _sale.Items.RemoveAt(_singleItemRefundSale.Items.IndexOf(_refundSingleItem));
                    // A failed history save is ignored, so the completion stage still shows once
                    // the server refund has succeeded.
                    try
                    {
                        SaleHistoryClient.AddOrUpdateSale(_sale);
                    }
                    catch { }
                    ShowStage(CashRefundCompleteContainer);
                    btnTitle.IsEnabled = false;
                }
            }.Act();
        }

        private void ProcessRefundToCash(decimal eftposRefunds)
        {
           
            new AsyncActionDialog
            {
                ActionMessage = "Refunding Sale",
                FailureMessage = "Failed To Refund Sale",

                Action = () =>
                {
                    ApiRequest request = ApiRequest.Create(ApiRequest.ApiAction.RefundSale);
                    // Posts only the sale ID, with no refund_customer_id, unlike the account
                    // refund.
                    request.PostString("&id=" + _sale.ID.ToString(), _accessKey, _staffId);
                    ApiResponse.ApiError error = request.GetResponse().Error;
                    if (error != ApiResponse.ApiError.None)
                    {
                        throw new ApiException("Error processing refund", error);
                    }
                },

                ActionSuccess = () =>
                {
                    // Marks and saves the sale first, then opens the cash box and fills in the
                    // amounts, which are the discounted total split into the EFTPOS part and the
                    // cash remainder.
                    SetSaleRefunded(_sale);
                    CashBox.Open();
                    int discountPercent = _sale.DiscountPercent;
                    decimal amount =Finance.GetSaleTotal( _sale.Items, discountPercent);
                    EftposRefundedAmount.Text =Finance.Format(eftposRefunds);
                    EftposRefundedAmount.Visibility = eftposRefunds > 0 ? Visibility.Visible : Visibility.Collapsed;
                    CashRefundAmount.Text =Finance.Format(amount - eftposRefunds);
                    CashRefundCompletePayments.Visibility = Visibility.Visible;
                    ShowStage(CashRefundCompleteContainer);
                    btnTitle.IsEnabled = false;
                }
            }.Act();
        }

        private void RefundCompletedButton_Click(object sender, RoutedEventArgs e)
        {
            // Hands the caller's callback to Close; the title button calls Close without it.
            Close(_onRefunded);
        }

        private void RefundSingleItem_Click(object sender, RoutedEventArgs e)
        {
            // The as cast gives null when nothing is selected, and a null item makes the actions
            // below refund the whole sale.
            _refundSingleItem = lvRefundItems.SelectedItem as SaleItem;
            if (RefundToCash.IsChecked == true)
            {
                RefundToCashAction();
            }
            if (RefundToCustomerAccount.IsChecked == true)
            {
                RefundToAccountAction();
            }
        }



    }


}
