/*
 * Opens the cash box, then either calls the done callback at once when no change is owed or shows
 * a dialog with the change and the payment amounts. The dialog later closes with the done or
 * cancel callback, depending on which button is pressed.
 */
using System;
using System.Windows;
using ZenbeNia.Controls.General;
using static ZenbeNia.Controls.Sales_Screen.Refund;
using ZenbeNia.Helpers;
using ZenbeNia.Service;

namespace ZenbeNia.Controls.Sales_Screen
{
    public partial class GiveChange : AsyncDialog
    {
        /// <summary>
        /// Kept from ShowAsync so the click handlers can hand them to Close.
        /// </summary>
        private Action _done;
        private Action _cancel;

        public GiveChange()
        {
            InitializeComponent();
        }

        public void ShowAsync(decimal change, decimal payment, Action done, Action cancel,
            bool canCancel = true, string title = "Give Change", string subtitle = "Give Customer Change Of")
        {
            // Runs before the amount check, so the cash box opens even when no change is due.
            CashBox.Open();

            // A zero or negative change skips the dialog and leaves the stored callbacks
            // untouched.
            if (change <= 0)
            {
                if (done != null)
                    done();

                return;
            }

            _done = done;
            _cancel = cancel;

            TitleText.Text = title;
            UndoButton.Visibility = VisualHelpers.BoolToVisible(canCancel);

            SubTitle.Text = subtitle;
            ChangeText.Text = Api.Finance.Format(change);
            // The payment line shows only for a positive payment.
            ForPayment.Visibility = VisualHelpers.BoolToVisible(payment > 0);
            ForPaymentAmount.Text = Api.Finance.Format(payment);

            Show(OkButton);
        }

        private void UndoCashPayment_Click(object sender, RoutedEventArgs e)
        {
            Close(_cancel);
        }

        private void ChangeOkButton_Click(object sender, RoutedEventArgs e)
        {
            Close(_done);
        }
    }
}
