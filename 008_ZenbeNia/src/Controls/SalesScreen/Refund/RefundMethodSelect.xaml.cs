/*
 * First refund dialog, choosing between a full and a partial refund of a sale. Each choice closes
 * this dialog and passes the sale and completion callback to the matching RefundProcess step.
 * Cancel just closes.
 */
using System;
using System.Windows;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    public partial class RefundMethodSelect
    {
        // Variables

        private Sale _sale = null;
        private Action _refundCompleted = null;

        // Functions

        public RefundMethodSelect()
        {
            // Initialize

            InitializeComponent();
        }

        public void ShowAsync(Sale sale, Action refundCompleted)
        {
            _sale = sale;
            _refundCompleted = refundCompleted;

            // Show Dialog

            Show();
        }

        private void FullRefundButton_Click(object sender, RoutedEventArgs e)
        {
            Close(() =>
            {
                RefundProcess.FullRefund(_sale, _refundCompleted);
            });
        }

        private void PartialRefundButton_Click(object sender, RoutedEventArgs e)
        {
            Close(() =>
            {
                RefundProcess.PartialRefund(_sale, _refundCompleted);
            });
        }

        private void CancelRefundButton_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other refund dialogs, cancelling here calls neither RefundProcess nor the
            // completion callback.
            Close();
        }
    }
}
