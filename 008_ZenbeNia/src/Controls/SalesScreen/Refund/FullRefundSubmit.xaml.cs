/*
 * Refunds a sale through a progress dialog, then shows a printable receipt. ShowAsync stores the
 * sale and completion callback, and the dialog's action posts the checked items and payment to the
 * server before updating the local sale model. On success, the receipt HTML is rendered into the
 * embedded browser and revealed. The buttons then either print the receipt or close the window
 * with the stored callback.
 */
using System;
using System.Linq;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Mapping;
using ZenbeNia.Legacy.BusinessLogic.SaleRecall;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Refund;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    /// <summary>
    /// Interaction logic for RefundSubmit.xaml
    /// </summary>
    public partial class FullRefundSubmit
    {
        private Sale _sale;

        private Action _refundCompleted;

        public FullRefundSubmit()
        {
            InitializeComponent();

            // The receipt stays hidden until the dialog's success handler fills and shows it.
            ReceiptContainer.Visibility = System.Windows.Visibility.Collapsed;
        }

        internal void ShowAsync(Sale sale, Action refundCompleted, RefundItemViewModel[] refundItems, ZenbeNia.Public.Model.Payment payment)
        {
            _sale = sale;
            _refundCompleted = refundCompleted;
        
            new AsyncActionDialog
            {
                ActionMessage = "Processing Refund",
                FailureMessage = "Failed To Process Refund",

                Action = () =>
                {
                    // The post runs before UpdateSaleModel, so an exception from it leaves the
                    // local sale unchanged.
                    ApiClient.Create("Sale/RefundItems")
                        .PostObject(
                            new RefundRequest
                            {
                                SaleId = (long)sale.ID.Value,

                                Items =
                                    refundItems
                                        .Where(i => i.IsChecked)
                                        .Select(Map)
                                        .ToArray(),

                                Payment = payment,
                            });

                    UpdateSaleModel(sale, refundItems, payment);
                },

                ActionSuccess = () =>
                {
                    var html = ModernReceipt.GenerateHtml(sale);

                    // Adds the doPrint function that the browser print button calls through
                    // InvokeScript.
                    html += @"<script> function doPrint() { window.print(); }</script>";

                    wbReceipt.NavigateToString(html);

                    ReceiptContainer.Visibility = System.Windows.Visibility.Visible;
                },

                HideElement = DialogRoot,
                ActionCancel = Close
            }.Act();
   
            Show();
        }

        private void UpdateSaleModel(Sale sale, RefundItemViewModel[] refundItems, ZenbeNia.Public.Model.Payment payment)
        {
            sale.RefundPayment = new ZenbeNia.Payment
            {
                Amount = payment.Amount,
                Type = SaleMapping.MapPayment(payment.Type),
            };

            // Refund amounts are negative, so a refund covers the whole sale when it reaches the
            // negated total. For example, with a total of 50, an amount of -50 passes (-50 <= -50)
            // and marks the sale refunded, while -20 fails and records partial items instead.
            if (payment.Amount <= -Api.Finance.GetSaleTotal(sale))
            {
                sale.Refunded = true;
            }
            else
            {
                // Records each checked item with its QuantityToRefund, matching the request,
                // which sends only checked items.
                sale.PartialRefundedItems = refundItems.Where(i => i.IsChecked).Select(i => Tuple.Create(i.Model, i.QuantityToRefund)).ToArray();
            }

            // A failed history update is only logged, so the refund already posted to the server
            // still counts as successful.
            try
            {
                SaleHistoryClient.AddOrUpdateSale(sale);
            }
            catch (Exception ex)
            {
                Log.Exception("Full refund AddOrUpdateSale exception", ex);
            }
        }

        /// <summary>
        /// Builds a request line from the item's mapped model and its QuantityToRefund.
        /// </summary>
        private RefundItem Map(RefundItemViewModel item)
        {
            return new RefundItem
            {
                Item = item.Model.Map(),
                Quantity = item.QuantityToRefund,
            };
        }

        private void NextButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close(_refundCompleted);
        }

        private void WebBrowserPrintOtherButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Errors from invoking the page script are swallowed, leaving the screen as it is.
            try
            {
                wbReceipt.InvokeScript("doPrint");
            }
            catch
            {
            }
        }

        private void WebBrowserPrintButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Prints through SaleCompleter rather than through the embedded browser.
            SaleCompleter.PrintReceipt(_sale);
        }
    }
}
