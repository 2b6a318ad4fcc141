/*
 * Last refund step: it works out the refund amount and pays it back by EFTPOS or cash. ShowAsync
 * deep-copies the sale, lowers the copy's quantities by the selected partial lines, and takes the
 * difference in totals as the amount. Each payment button asks for confirmation first. A completed
 * payment closes the dialog and reports a negative payment to RefundProcess, while cancel hands
 * the selection back to the previous step.
 */
using Newtonsoft.Json;
using ZenbeNia.Api;
using ZenbeNia.ViewModels;
using System;
using System.Linq;
using System.Windows;
using ZenbeNia.Public.Model;
using ZenbeNia.Helpers;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    public partial class RefundPaymentMethodSelect
    {
        // Variables

        private Sale _sale = null;
        private Action _refundCompleted = null;
        private RefundItemViewModel[] _partialItems = null;

        private decimal _refundAmount = 0;

        // Functions

        public RefundPaymentMethodSelect()
        {
            // Initialize

            InitializeComponent();
        }

        private void EftposButton_Click(object sender, RoutedEventArgs e)
        {
            ConfirmRefund(() =>
            {
                // When the provider cannot refund, the terminal is skipped and the refund is
                // recorded as EFTPOS at once. A decline shows an error and leaves this dialog
                // open.
                if (EftposProvider.AllowsRefund)
                {
                    EftposProvider.StartRefundTransaction(
                        _refundAmount,
                        () =>
                        {
                            // Eftpos Accepted

                            PaymentMethodSelected(PaymentType.Eftpos);
                        },
                        () =>
                        {
                            // Eftpos Declined

                            ErrorMessageBox.ShowAsync("EFTPOS was declined.", null);
                        });
                }
                else
                {
                    // Eftpos Accpeted

                    PaymentMethodSelected(PaymentType.Eftpos);
                }
            });
        }

        private void CashButton_Click(object sender, RoutedEventArgs e)
        {
            ConfirmRefund(() =>
            {
                // The cash drawer opens before the amount is shown. Only the first callback passed
                // to GiveChangeDialog records the payment.
                CashBox.Open();

                GiveChangeDialog.ShowAsync(_refundAmount, 0, () =>
                {
                    PaymentMethodSelected(PaymentType.Cash);
                }, () => { },
                false,
                "Return Cash",
                "Return Cash To Customer");
            });
        }

        private void ConfirmRefund(Action confirmed)
        {
            DeleteMessageBox.ShowAsync("Refund Sale", "Are you sure you want to refund this sale?",
            "Refund", "Cancel", confirmed, null, false);
        }

        private void CancelRefundButton_Click(object sender, RoutedEventArgs e)
        {
            Close(() =>
            {
                RefundProcess.GoBack(_sale, _refundCompleted, _partialItems);
            });
        }
        private void PaymentMethodSelected(PaymentType paymentType)
        {
            Close(() =>
            {
                // The amount is negated, so a refund of 10 is recorded as a payment of -10.
                RefundProcess.PaymentAccepted(_sale, _refundCompleted, _partialItems, new Public.Model.Payment()
                {
                    Amount = -_refundAmount,
                    Type = paymentType,
                });
            });
        }

        internal void ShowAsync(Sale sale, Action refundCompleted, RefundItemViewModel[] partialItems)
        {
            _sale = sale;
            _refundCompleted = refundCompleted;
            _partialItems = partialItems;

            // The JSON round trip gives an independent copy, so UpdateQuantities changes only
            // newSale and the original keeps its quantities.
            var newSale = JsonConvert.DeserializeObject<Sale>(JsonConvert.SerializeObject(sale));
            UpdateQuantities(newSale, partialItems);

            // An original total of 30 with one unit of a 10 line refunded leaves the copy at 20,
            // so the refund amount is 10.
            _refundAmount = sale.GetSaleTotal() - newSale.GetSaleTotal();

            Show();
        }

        private void UpdateQuantities(Sale newSale, RefundItemViewModel[] partialItems)
        {
            var saleItems = _sale.Items.ToList();
            // Both lists are snapshots taken before any removal, so removing a line from
            // newSale.Items does not shift the positions used for matching.
            var newSaleItems = newSale.Items.ToList();
            foreach (var item in partialItems)
            {
                // Matches the line at the same position in the copy; falls back to the first line
                // with the same ItemId when the line is not part of the sale.
                var index = saleItems.IndexOf(item.Model);
                var newSaleItem = index >= 0 && index < newSaleItems.Count
                    ? newSaleItems[index]
                    : newSale.Items.FirstOrDefault(i =>
                        i.ItemId == item.Model.ItemId);

                if (newSaleItem != null)
                {
                    newSaleItem.Quantity -= item.QuantityToRefund;
                    // A line refunded in full drops out of the copy: 3 minus 3 gives 0 and the
                    // line is removed, while 3 minus 1 keeps it at 2.
                    if (newSaleItem.Quantity <= 0)
                        newSale.Items.Remove(newSaleItem);
                }
            }
        }
    }
}
