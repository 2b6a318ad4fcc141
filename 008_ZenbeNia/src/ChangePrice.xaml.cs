/*
 * Lets the user set a new price for a sale item, either by typing a number or by choosing a
 * retail, cost or wholesale preset. ShowAsync must be called first: it stores the callback,
 * decides which preset buttons appear and prefills the text box with the current price. Accept,
 * each preset, Enter and Cancel all end in OnDone, which closes the dialog and passes the callback
 * a decimal or null.
 */
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;


namespace ZenbeNia
{
    public partial class ChangePrice : AsyncDialog
    {
        /// <summary>
        /// Callback from ShowAsync that receives the parsed price, or null when the user cancels.
        /// </summary>
        private Action<decimal?> _done;
        private decimal _editCurrentPrice;

        public ChangePrice()
        {
            InitializeComponent();
        }

        public void ShowAsync(SaleItemViewModel saleItem, Action<decimal?> done, string title = "New Price", string acceptButtonText = "Change Price")
        {
            _done = done;
            _editCurrentPrice = saleItem.Price;
            var p = saleItem.GetProduct().Price;
            var cp = saleItem.GetProduct().CostPrice;
            var wp = saleItem.GetProduct().WholesalePrice;
            var typeAdd = saleItem.Model.TypeAddAmount;
            // Retail is offered only when it is positive and differs from the item's current
            // price, since choosing it otherwise would change nothing.
            if ((p > 0)&&(saleItem.Price != p))
            {
                RetailButton.Visibility = Visibility.Visible;
                RetailButton.Content = "Retail (" + Finance.Format(p) + ")";
            }
            else RetailButton.Visibility = Visibility.Collapsed;
            // Cost and wholesale presets also need a positive price and can be hidden by staff
            // permissions.
            if ((cp > 0) && (!BusinessProfile.StaffPermissions.HideCostPrice))
            {
                CostButton.Visibility = Visibility.Visible;
                CostButton.Content = "Cost (" + Finance.Format(cp) + ")";
            }
            else CostButton.Visibility = Visibility.Collapsed;
            if ((wp > 0) && (!BusinessProfile.StaffPermissions.HideWholesalePrice))
            {
                WholesaleButton.Visibility = Visibility.Visible;
                WholesaleButton.Content = "Wholesale (" + Finance.Format(wp) + ")";
            }
            else WholesaleButton.Visibility = Visibility.Collapsed;
            if (typeAdd > 0)
            {
                tbOptions.Visibility = Visibility.Visible;
                tbOptionsAmount.Text = Finance.Format(typeAdd);
            }
            else tbOptions.Visibility = Visibility.Collapsed;
            AcceptButton.Content = acceptButtonText;
            TitleText.Text = title;
            txtPrice.Text = saleItem.Price.ToString();
            // Selecting the prefilled price lets typing replace it at once.
            txtPrice.SelectAll();
            Show(txtPrice, null);
        }

        private void OnDone(decimal? result)
        {
            // The dialog closes before the callback runs.
            Close();
            _done?.Invoke(result);
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            decimal newPrice;
            // If parsing fails, the dialog stays open for another try and the callback is not
            // called.
            if (!decimal.TryParse(txtPrice.Text, out newPrice))
            {
                ErrorMessageBox.ShowAsync("Price Error", "Please enter a number.", null);
                return;
            }
            OnDone(newPrice);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            OnDone(null);
        }

        private void RetailButton_Click(object sender, RoutedEventArgs e)
        {
            // Presets go through the same parse and accept path as typed input.
            txtPrice.Text = ExtractPrice(RetailButton.Content);
            AcceptButton_Click(sender, e);
        }

        private void CostButton_Click(object sender, RoutedEventArgs e)
        {
            txtPrice.Text = ExtractPrice(CostButton.Content);
            AcceptButton_Click(sender, e);
        }

        private void WholesaleButton_Click(object sender, RoutedEventArgs e)
        {
            txtPrice.Text = ExtractPrice(WholesaleButton.Content);
            AcceptButton_Click(sender, e);
        }

        private string ExtractPrice(object p)
        {
            var s = p as string;
            // Keeps text from two characters past the last "(" up to the last ")", so it relies on
            // the label format built in ShowAsync.
            s = s.Substring(s.LastIndexOf("(")+2);
            s = s.Substring(0, s.LastIndexOf(')'));
            return s;
        }

        private void txtPrice_EnterPressed(object sender, EventArgs e)
        {
            // Pressing Enter acts like clicking Accept.
            AcceptButton_Click(sender,new RoutedEventArgs());
        }
    }
}
