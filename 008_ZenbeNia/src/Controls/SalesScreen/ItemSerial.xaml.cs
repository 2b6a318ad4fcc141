/*
 * Asks for a serial number when a sale item's product uses serialized stock and the item has no
 * notes yet, and stores the number as the item's notes. While the dialog is open, barcode card
 * scans from the sales screen's product code input are sent into the text box and accepted at
 * once. Close releases that redirection.
 */
using ZenbeNia.Controls.General;
using ZenbeNia.ViewModels;
using System;
using System.Windows;

namespace ZenbeNia.Controls.SalesScreen
{
    /// <summary>
    /// Interaction logic for ItemSerial.xaml
    /// </summary>
    public partial class ItemSerial : AsyncDialog
    {
        SaleItemViewModel _item;
        Action _done;
        public ItemSerial()
        {
            InitializeComponent();
        }

        void SerialNumberText_EnterPressed(object sender, EventArgs e)
        {
            AcceptButton_Click(null, null);
        }

        void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // Enter presses and scanned values call this handler directly, so the enabled state
            // kept by TextChanged is checked here as well.
            if (!AcceptButton.IsEnabled)
                return;

            if (string.IsNullOrEmpty(SerialNumberText.Text))
            {
                ErrorMessageBox.ShowAsync("Error", "Please enter a serial number.");
                return;
            }

            _item.SetNotes(SerialNumberText.Text);
            _done?.Invoke();
            Close();
        }

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void ShowAsync(SaleItemViewModel item, Action done)
        {
            // Require a serial number if the stock mode is serialised, but only if we havent
            // already had one set for this item.
            if (item.GetProduct().StockMethod == ProductStockMethods.Serialized && string.IsNullOrEmpty(item.Notes))
            {
                _item = item;
                _done = done;

                MainWindow.SalesScreen.productCodeInput.InterceptBarcodeCard(HandleGiftcardLookup);
                SerialNumberText.Text = string.Empty;
                // Starts disabled because the box is empty, and TextChanged enables it once text
                // is entered.
                AcceptButton.IsEnabled = false;
                Show(SerialNumberText);
            }
            else
            {
                // Items that are not serialized, or that already have notes, go straight to the
                // callback.
                done?.Invoke();
            }
        }

        protected override void Close()
        {
            base.Close();
            MainWindow.SalesScreen.productCodeInput.CancelInterceptBarcodeCard();
        }

        int HandleGiftcardLookup(string value)
        {
            SerialNumberText.Text = value;
            AcceptButton_Click(null, null);
            return 1;
        }

        void SerialNumberText_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // TextChanged can fire while the XAML is still loading, before AcceptButton is
            // assigned.
            if (AcceptButton == null)
                return;
            AcceptButton.IsEnabled = !string.IsNullOrEmpty(SerialNumberText.Text);
        }
    }
}
