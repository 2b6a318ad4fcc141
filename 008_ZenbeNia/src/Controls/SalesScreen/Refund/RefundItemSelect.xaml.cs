/*
 * Refund step where the cashier picks which lines of a sale to return. ShowAsync wraps each sale
 * item in a view model, and each item click either toggles a line or opens the quantity dialog for
 * multi-unit lines. Every change recomputes the totals and the Next button state. Cancel and Next
 * both close the dialog and hand the sale, the completion callback and the selection (null on
 * cancel) to RefundProcess.
 */
using ZenbeNia.Api;
using ZenbeNia.ViewModels;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    public partial class RefundItemSelect
    {
        // Variables

        private RefundItemViewModel[] _items = null;
        private Sale _sale = null;
        private Action _refundCompleted = null;

        // Functions

        public RefundItemSelect()
        {
            // Initialize

            InitializeComponent();
        }

        public void ShowAsync(Sale sale, Action refundCompleted)
        {
            _sale = sale;
            _refundCompleted = refundCompleted;

            // Update UI

            RefundItems.ItemsSource = _items = sale.Items
                .Select(i => new RefundItemViewModel(i))
                .ToArray();

            UpdateTotals();

            // Show Dialog

            Show();
        }

        private void Item_Click(object sender, RoutedEventArgs e)
        {
            var item = (sender as FrameworkElement).DataContext as RefundItemViewModel;
            // An unchecked line sold in more than one unit asks for a quantity first and becomes
            // checked only once one is accepted. With QuantitySold 3 the prompt opens, while a
            // single-unit line or a checked line just toggles.
            if (!item.IsChecked && item.QuantitySold > 1)
            {
                // Choose Partial Refund Quantity

                RefundItemSelectQuantity.ShowAsync(item.QuantitySold, qty =>
                {
                    item.IsChecked = true;
                    item.QuantityToRefund = qty;
                    UpdateTotals();
                });
            }
            else
            {
                // Toggle Checked

                item.IsChecked = !item.IsChecked;
                UpdateTotals();
            }
        }

        private void UpdateTotals()
        {
            // Only checked lines count toward both the money total and the item count.
            RefundTotalText.Text = Finance.Format(_items.Where(i => i.IsChecked).Sum(i => i.RefundTotal));

            RefundItemTotalText.Text = _items.Where(i => i.IsChecked).Sum(i => i.RefundQuantity).ToString();

            // Enable / Disable next button

            NextButton.IsEnabled = _items.Any(i => i.IsChecked);
        }

        private void CancelRefundButton_Click(object sender, RoutedEventArgs e)
        {
            Close(() =>
            {
                RefundProcess.GoBack(_sale, _refundCompleted, null);
            });
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Repeats the Next button's enabled rule in case this handler runs with nothing
            // checked.
            if (!_items.Any(i => i.IsChecked))
            {
                ErrorMessageBox.ShowAsync("Please select items.", null);
                return;
            }

            Close(() =>
            {
                RefundProcess.PartialRefundItems(_sale, _refundCompleted, _items
                    .Where(i => i.IsChecked)
                    .ToArray());
            });
        }
    }
}
