/*
 * Collects a take-away customer's name and phone for a sale, prefilled from the sales screen's
 * current customer. Accept writes them to the sale. When order numbers are enabled, it fetches a
 * number before closing with the done callback. The on-screen keyboard is shown on open and hidden
 * in the parameterless Close.
 */
using System;
using System.Windows;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;

namespace ZenbeNia.Controls.SalesScreen
{
    public partial class TakeAwayCreate
    {
        private Action _done;
        private Sale _sale;

        public TakeAwayCreate()
        {
            InitializeComponent();
        }

        public void ShowAsync(Sale sale, Action done)
        {
            _done = done;
            _sale = sale;
            // With no current customer, both fields start empty rather than null.
            CustomerName.Text = MainWindow.SalesScreen.Customer?.CompleteName ?? string.Empty;
            CustomerPhone.Text = MainWindow.SalesScreen.Customer?.AnyPhone ?? string.Empty;
            MainWindow.SalesScreen.ShowKeyboard();
            Show(CustomerName);
        }

        /// <summary>
        /// Cancel reaches this override, so the keyboard shown in ShowAsync is hidden again. Accept
        /// instead uses the Close(Action) overload.
        /// </summary>
        protected override void Close()
        {
            MainWindow.SalesScreen.HideKeyboard();
            base.Close();
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Replaces any existing take-away details on the sale. This happens before the
            // order-number fetch, so a failed fetch leaves details with no number.
            _sale.TakeAwayDetails = new TakeAwayDetails
            {
                CustomerName = CustomerName.Text,
                CustomerPhone = CustomerPhone.Text,
            };
            if (!TakeAwayManager.OrderNumbersEnabled)
            {
                Close(_done);
                return;
            }
            new AsyncActionDialog
            {
                ActionMessage = "Getting Order Number",
                FailureMessage = "Failed get order number.",
                HideElement = DialogRoot,
                Action = () =>
                {
                    // Runs inside the dialog's action. Only on success does ActionSuccess close
                    // and call the done callback.
                    _sale.TakeAwayDetails.OrderNumber = TakeAwayClient.GetNextOrderNumber();
                },
                ActionSuccess = () => Close(_done),
            }.Act();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
