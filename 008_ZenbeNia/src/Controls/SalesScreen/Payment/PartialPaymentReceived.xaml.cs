/*
 * Shows a payment step's result and, while the sale still has split items or remaining payments, a
 * receipt for it. ShowAync opens the dialog first. When nothing is left to pay, it closes the
 * dialog again through Close with the done callback. Otherwise it builds two HTML receipts: the
 * one without a logo goes to the receipt printer and the one with a logo is shown in the embedded
 * browser. The print-on-sale setting decides whether the receipt prints at once, never, or by the
 * checkbox when Done is pressed. The browser's navigation events shrink and then regrow it to fit
 * the loaded page.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace ZenbeNia.Controls.SalesScreen.Payment
{
    /// <summary>
    /// Interaction logic for PartialPaymentReceived.xaml
    /// </summary>
    public partial class PartialPaymentReceived : General.AsyncDialog
    {
        #region Members
        /// <summary>
        /// Callback handed to Close when the dialog finishes; it is assigned on both exits of
        /// ShowAync, before either closing or staying open.
        /// </summary>
        private System.Action _done;
        private ZenbeNia.Sale _sale;
        /// <summary>
        /// The logo-free HTML is the one PrintReceipt sends to the printer, while the logo version
        /// is what the browser displays.
        /// </summary>
        private string _htmlReceipt;
        private string _htmlReceiptWithLogo;
        #endregion
        #region Constructors
        public PartialPaymentReceived()
        {
            InitializeComponent();

            wbReceipt.LoadCompleted += WbReceipt_LoadCompleted;
            wbReceipt.Navigating += WbReceipt_Navigating;
        }

        private void WbReceipt_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Collapsing to zero height on every navigation keeps the old page's height from
            // lingering until the new page has loaded.
            wbReceipt.MaxHeight = 0;
        }

        private void WbReceipt_LoadCompleted(object sender, NavigationEventArgs e)
        {
            // Document is an untyped object, so dynamic reaches the HTML DOM; Body.parentElement
            // is the root element, whose scrollHeight spans the whole page, e.g. 600 plus 24 gives
            // a MaxHeight of 624.
            wbReceipt.MaxHeight = ((dynamic)wbReceipt.Document).Body.parentElement.scrollHeight + 24;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Split items take precedence over remaining payments, and only the split path passes the
        /// items to the receipt generator; with neither, no receipt is built.
        /// </summary>
        public void ShowAync(ZenbeNia.EftposCashPayment dialog, ZenbeNia.Payment payment, System.Action done)
        {
            // Show the dialog
            Show(DoneButton);

            // Generate sale from new sales screen
            _sale = MainWindow.SalesScreen.GenerateSale();

            // Do we have any remaining payments?
            if (dialog.HasSplitItems)
            {
                // Generate new html receipt
                _htmlReceipt = ZenbeNia.Hardware.ModernPrinting.ModernReceipt.GenerateHtml(_sale, false, dialog.SplitItems, payment);
                _htmlReceiptWithLogo = ZenbeNia.Hardware.ModernPrinting.ModernReceipt.GenerateHtml(_sale, true, dialog.SplitItems, payment);
            }
            else
            {
                // Reached only without split items; zero remaining payments means the sale is
                // complete, so the dialog closes straight away and the print and browser setup
                // below never runs.
                if (dialog.RemainingPayments.Count > 0)
                {
                    // Generate new html receipt
                    _htmlReceipt = ZenbeNia.Hardware.ModernPrinting.ModernReceipt.GenerateHtml(_sale, false, null, payment);
                    _htmlReceiptWithLogo = ZenbeNia.Hardware.ModernPrinting.ModernReceipt.GenerateHtml(_sale, true, null, payment);
                }
                else
                {
                    // Otherwise, invoke done callback
                    _done = done;
                    // Closes the dialog that was already shown and invokes done through Close.
                    Close(_done);
                    return;
                }
            }

            // Store done for later
            _done = done;

            // Apply receipt print setting
            switch (Properties.Settings.Default.Receipt_PrintOnSale)
            {
                // Setting 2 prints now and hides the checkbox, and 3 hides it without printing;
                // either way DoneButton_Click will not print. Any other value shows it, ticked
                // only for 0, so 1 shows it unticked.
                case 2:
                    PrintReceipt();
                    DoPrintReceipt.IsChecked = false;
                    DoPrintReceipt.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 3:
                    DoPrintReceipt.IsChecked = false;
                    DoPrintReceipt.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                default:
                    DoPrintReceipt.IsChecked = Properties.Settings.Default.Receipt_PrintOnSale == 0;
                    DoPrintReceipt.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

            // Hide cancel
            UndoButton.Visibility = VisualHelpers.BoolToVisible(payment.Type != "eftpos" || ZenbeNia.Helpers.EftposProvider.IsManual);

            // Navigate to html to enable print
            wbReceipt.NavigateToString($"{_htmlReceiptWithLogo}<script> function doPrint() {{ window.print(); }}</script>");

            // Show receipt container
            wbReceiptContainer.Visibility = System.Windows.Visibility.Visible;

            // Increase dialog margin
            DialogRoot.Margin = new Thickness(0, 0, wbReceipt.Width, 0);
        }

        /// <summary>
        /// Closes without passing the stored done callback, unlike DoneButton_Click.
        /// </summary>
        private void UndoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Cancel 
            Close();
        }

        /// <summary>
        /// Requiring visibility as well means a checkbox hidden by settings 2 or 3 never triggers a
        /// second or unwanted print.
        /// </summary>
        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            // Are we printing the receipt?
            if (DoPrintReceipt.IsChecked == true && DoPrintReceipt.Visibility == System.Windows.Visibility.Visible)
            {
                // Print receipt...
                PrintReceipt();
            }

            // Invoke done and close
            Close(_done);
        }

        /// <summary>
        /// Copy counts below 1 are raised to 1, so 0 or -2 prints one copy and 3 prints three, each
        /// from the logo-free HTML.
        /// </summary>
        private void PrintReceipt()
        {
            // Print multiple reciepts
            for (var i = 0; i < (Properties.Settings.Default.Receipt_PrintCopies < 1 ? 1 : Properties.Settings.Default.Receipt_PrintCopies); i++)
            {
                // This prints an actual receipt
                ZenbeNia.Hardware.ModernPrinting.ModernReceipt.PrintHtmlOnReceiptPrinter(_htmlReceipt);
            }
        }
        #endregion
    }
}
