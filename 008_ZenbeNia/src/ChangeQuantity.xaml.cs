/*
 * A modal dialog that asks for a new quantity for a sales-list item, sale item or product and
 * passes the result to a callback. ShowAsync resolves the product, chooses between typed entry and
 * a live scale reading, and subscribes to scale events when the reading is used. RefreshScalesUI
 * copies the latest scale value and error into the controls. OnDone closes the dialog,
 * unsubscribes from the scale events and invokes the stored callback, so every exit path must go
 * through it.
 */
using ZenbeNia.Controls.SalesList;
using ZenbeNia.Hardware.Scales;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for ChangeQuantity.xaml
    /// </summary>
    public partial class ChangeQuantity : Controls.General.AsyncDialog
    {
        /// <summary>
        /// Callback stored by ShowAsync and invoked once by OnDone: with the accepted quantity, or
        /// with null on cancel.
        /// </summary>
        private Action<decimal?> _done;
        public ChangeQuantity() { InitializeComponent(); }

        internal void ShowAsync(decimal defaultQuantity, object item, Action<decimal?> done, string title = "Change Quantity", bool hideOldQuantity = false, string acceptButtonText = "Change Quantity", string quantityText = "New Quantity")
        {
            // Unrecognised item types resolve to Product.Deleted, so the flag checks below still
            // run against a product.
            var product = GetSenderProduct(item);
            _done = done;
            
            //Reset error
            fromScalesError.Visibility = Visibility.Collapsed;
            fromScalesError.Text = String.Empty;
            iconQuantityStable.Visibility = Visibility.Collapsed;
            iconQuantityInstable.Visibility = Visibility.Collapsed;
            // The scale reading is used only when a scales device is present and the product is
            // flagged for it; otherwise the default quantity is typed in and preselected so the
            // first keystroke replaces it.
            if(ScalesManager.Current != null && product.QuantityFromScales)
            {
                StartScalesEvents();
                RefreshScalesUI();

                fromScales.Visibility = Visibility.Visible;
                fromScales.IsChecked = true;          
            }else
            {
                fromScales.Visibility = Visibility.Collapsed;
                fromScales.IsChecked = false;

                ntbNewQuantity.Text = defaultQuantity.ToString();
                ntbNewQuantity.SelectAll();
            }

            RefreshScalesUI();

            OldQuantity.Text = defaultQuantity.ToString();
            string unit = String.Empty;
            // If both flags are set, the later check wins and the unit shown is "L".
            if (product.SellInKg)
            {
                unit = "kg";
            }
            if (product.SellInL)
            {
                unit = "L";
            }
            quantityUnit.Text = unit;
            quantityUnit.Visibility = string.IsNullOrEmpty(unit) ? Visibility.Collapsed : Visibility.Visible;

            
            AcceptButton.Content = acceptButtonText;
            QuantityLabel.Text = quantityText;
            // The plus and minus buttons are hidden whenever the quantity comes from the scales,
            // matching the condition above.
            btnAddCopies.Visibility = btnRemoveCopies.Visibility = ((ScalesManager.Current != null && product.QuantityFromScales) ? Visibility.Collapsed : Visibility.Visible);
            // Hides the previous quantity when the caller asks for it.
            OldQuantity.Visibility = VisualHelpers.BoolToVisible(!hideOldQuantity);
            TitleText.Text = title;
            Show(ntbNewQuantity);
        }

        private void StartScalesEvents()
        {
            ScalesManager.Current.ErrorUpdated += Current_ErrorUpdated;
            ScalesManager.Current.ValueUpdated += Current_ValueUpdated;
        }

        /// <summary>
        /// Queues the refresh onto the dialog's dispatcher thread, so the controls are updated only
        /// from that thread.
        /// </summary>
        private void Current_ValueUpdated(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                RefreshScalesUI();
            }));
        }

        private void Current_ErrorUpdated(object sender, EventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                RefreshScalesUI();
            }));
        }

        /// <summary>
        /// Resets both stability icons before deciding which one to show, so at most one of them is
        /// visible after the update.
        /// </summary>
        private void RefreshScalesUI()
        {                        
            iconQuantityStable.Visibility = Visibility.Collapsed;
            iconQuantityInstable.Visibility = Visibility.Collapsed;

            //Update scales ui
            if (fromScales.IsChecked == true && ScalesManager.Current != null)
            {
                fromScalesError.Text = ScalesManager.Current.Error?.Error;
                fromScalesError.Visibility = VisualHelpers.BoolToVisible(ScalesManager.Current.Error != null);

                ntbNewQuantity.Text = ScalesManager.Current.Value.Value.ToString();

                // The stable icon needs a steady reading that is not underweight; any unsteady or
                // underweight reading shows the other icon instead.
                iconQuantityStable.Visibility = VisualHelpers.BoolToVisible(ScalesManager.Current.Value.Stable == true && ScalesManager.Current.Value.Underweight == false);
                iconQuantityInstable.Visibility = VisualHelpers.BoolToVisible(ScalesManager.Current.Value.Stable == false || ScalesManager.Current.Value.Underweight == true);
            }else
            {
                fromScalesError.Visibility = Visibility.Collapsed;
            }

            // Compared with == false, so an unset (null) check state also hides the keypad.
            numericKeypad.Visibility = fromScales.IsChecked == false ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Closes the dialog and unsubscribes before the callback runs, so the callback can reopen
        /// the dialog and subscribe afresh.
        /// </summary>
        private void OnDone(decimal? value)
        {
            Close();
            StopScalesEvents();
            _done?.Invoke(value);
        }

        private void StopScalesEvents()
        {
            // Nothing to detach when no scales device is present.
            if (ScalesManager.Current == null)
                return;

            ScalesManager.Current.ErrorUpdated -= Current_ErrorUpdated;
            ScalesManager.Current.ValueUpdated -= Current_ValueUpdated;
        }

        Product GetSenderProduct(object item)
        {
            if (item is SalesListItem salesItem)
                return salesItem.SaleItem.GetProduct();
            else if (item is SaleItem item2)
                return item2.GetProduct();
            else if (item is Product product)
                return product;

            return Product.Deleted;
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            //Check for a value
            if (String.IsNullOrEmpty(ntbNewQuantity.Text) || decimal.TryParse(ntbNewQuantity.Text, out decimal value) == false)
            {
                ErrorMessageBox.ShowAsync("Error", "Please enter a number.");
                return;
            }

            // Zero and negative values are rejected; for example "0" or "-2" shows the error.
            if (value <= 0m)
            {
                ErrorMessageBox.ShowAsync("Error", "New quantity cannot be zero.");
                return;
            }

            if(value == 0 && ScalesManager.Current != null && fromScales.IsChecked == true)
            {
                ErrorMessageBox.ShowAsync("Error", "New quantity cannot be zero with scales enabled.");
                return;
            }

            OnDone(value);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            OnDone(null);
        }
        private void ntbNewQuantity_EnterPressed(object sender, EventArgs e)
        {
            // Enter reuses the accept logic; the null event args are fine because
            // AcceptButton_Click does not read them.
            AcceptButton_Click(sender, null);
        }

        private void ntbNewQuantity_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire while InitializeComponent is still building the controls,
            // before this field is set.
            if (btnRemoveCopies == null) return;

            // Both buttons are disabled and Accept is dimmed to 0.6 opacity while the value is not
            // positive; for example, typing "0" disables them.
            btnRemoveCopies.IsEnabled = AcceptButton.IsEnabled = ntbNewQuantity.DecimalValue > 0;
            AcceptButton.Opacity = ntbNewQuantity.DecimalValue > 0 ? 1 : 0.6;
        } 

        private void btnAddCopies_Click(object sender, RoutedEventArgs e)
        {
            ntbNewQuantity.DecimalValue += 1;
            ntbNewQuantity.SelectAll();
        }

        private void btnRemoveCopies_Click(object sender, RoutedEventArgs e)
        {
            // Subtracting past zero is clamped; for example 0.5 becomes -0.5 and is then set to 0.
            ntbNewQuantity.DecimalValue -= 1;

            if (ntbNewQuantity.DecimalValue < 0)
                ntbNewQuantity.DecimalValue = 0;

            ntbNewQuantity.SelectAll();
        }

        /// <summary>
        /// Toggling the scale option refreshes the view, switching between the scale reading and
        /// the keypad.
        /// </summary>
        private void FromScales_OnChecked(object sender, RoutedEventArgs e)
        {
            RefreshScalesUI();
        }

        private void FromScales_OnUnchecked(object sender, RoutedEventArgs e)
        {
            RefreshScalesUI();
        }
    }
}
