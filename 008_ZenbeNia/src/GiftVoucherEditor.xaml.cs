using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    using System.Collections.Generic;

    /// <summary>
    /// Interaction logic for GiftVoucherEditor.xaml
    /// </summary>
    public partial class GiftVoucherEditor
    {
        private bool? _result;
        private List<Product> _existingProducts;
        private Product _editVoucer;

        private static readonly RandomNumberGenerator Rng = RandomNumberGenerator.Create();

        /// <summary>
        /// Initializes a new instance of the <see cref="GiftVoucherEditor" /> class.
        /// </summary>
        public GiftVoucherEditor()
        {
            InitializeComponent();
            // The name and code boxes start hidden; nothing shown in this editor makes them
            // visible again.
            tbName.Visibility = tbCode.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the specified existing products.
        /// </summary>
        /// <param name="existingProducts">The existing products.</param>
        /// <returns></returns>
        public Product Show(List<Product> existingProducts)
        {
            _editVoucer = null;
            _existingProducts = existingProducts;
            tbName.Text = "Gift Card";
            tbCode.Text = GenerateRandomBarcode();
            ntbValue.Text = string.Empty;
            sShowOnSalesScreen.IsChecked = true;
            btnTitle.Content = "Add Gift Card";
            okButton.Content = "Add";
            ucInfo.Visibility = Visibility.Hidden;
            VisualHelpers.ShowDialog(this, ntbValue, ref _result);
            // Reaching here means a button set _result, so .Value is read without a null check.
            if (!_result.Value)
                return null;

            return new Product
            {
                Code = tbCode.Text,
                Name = tbName.Text,
                Price = ntbValue.DecimalValue,
                GiftVoucher = true,
                ShowOnSalesScreen = sShowOnSalesScreen.IsChecked,
            };
        }

        /// <summary>
        /// Shows the specified existing products.
        /// </summary>
        /// <param name="p">The p.</param>
        /// <param name="existingProducts">The existing products.</param>
        /// <returns></returns>
        public bool Show(Product p, List<Product> existingProducts)
        {
            _editVoucer = p;
            _existingProducts = existingProducts;
            tbName.Text = p.Name;
            tbCode.Text = p.Code;
            ntbValue.DecimalValue = p.Price;
            sShowOnSalesScreen.IsChecked = p.ShowOnSalesScreen;
            ucInfo.Visibility = Visibility.Hidden;
            btnTitle.Content = "Edit Gift Card";
            okButton.Content = "Save Changes";
            VisualHelpers.ShowDialog(this, ntbValue, ref _result);
            if (!_result.Value)
                return false;

            p.Code = tbCode.Text;
            p.Name = tbName.Text;
            p.Price = ntbValue.DecimalValue;
            p.ShowOnSalesScreen = sShowOnSalesScreen.IsChecked;
            return true;
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbName.Text))
            {
                ucInfo.Content = "Please enter a name.";
                ucInfo.Visibility = Visibility.Visible;
                tbName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(tbCode.Text))
            {
                ucInfo.Content = "Please enter a code.";
                ucInfo.Visibility = Visibility.Visible;
                tbCode.Focus();
                return;
            }

            // Excludes the voucher being edited, so saving it unchanged does not clash with its
            // own code. The loop body returns on the first clash, so the message names only one
            // other item.
            foreach (var product in _existingProducts.Where(product => product != _editVoucer && product.HasCode(tbCode.Text)))
            {
                ucInfo.Content = string.Concat(
                    "Codes must be unique for each item.\r\n",
                    "\r\n",
                    "Other item with code '", product.Code, "': ", product.Name, " (", product.ID, ")");
                ucInfo.Visibility = Visibility.Visible;
                tbCode.Focus();
                tbCode.SelectAll();
                return;
            }

            // A zero or negative value is rejected; this check runs after the name and code
            // checks, so only the first failing field is reported and focused.
            if (ntbValue.DecimalValue <= 0)
            {
                ucInfo.Content = "Please enter a value.";
                ucInfo.Visibility = Visibility.Visible;
                ntbValue.Focus();
                return;
            }

            // Setting _result to non-null accepts the form; every failed check returns first and
            // leaves it unset.
            _result = true;
        }

        /// <summary>
        /// Cancels the button_ click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }

        /// <summary>
        /// Generates the random barcode.
        /// </summary>
        /// <returns></returns>
        private string GenerateRandomBarcode()
        {
            string generateRandomNumberString;
            bool hasCode;

            // Draws 14-digit strings until none of the existing products reports the code through
            // HasCode. With 10^14 possible codes a repeat is very unlikely, but the loop still
            // guards against one.
            do
            {
                generateRandomNumberString = GenerateRandomNumberString();
                hasCode = false;
                // Requires _existingProducts to be set first, which is why Show assigns it before
                // calling this method.
                foreach (var product in _existingProducts)
                {
                    if (product.HasCode(generateRandomNumberString))
                    {
                        hasCode = true;
                    }
                }                
            } while (hasCode);


            return generateRandomNumberString;
        }

        /// <summary>
        /// Generates the random number string.
        /// </summary>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        private static string GenerateRandomNumberString(int count = 14)
        {
            var result = string.Empty;
            for (var i = 0; i < count; i++)
                result += NextDigit();

            return result;
        }

        /// <summary>
        /// Returns a uniformly distributed random decimal digit.
        /// </summary>
        /// <returns></returns>
        private static int NextDigit()
        {
            // Rejection sampling: 250 is the largest multiple of 10 that fits in a byte, so only
            // 0..249 are kept and each digit 0..9 comes from exactly 25 byte values. Taking every
            // byte modulo 10 would make 0..5 slightly more likely than 6..9.
            var buffer = new byte[1];
            do
            {
                Rng.GetBytes(buffer);
            } while (buffer[0] >= 250);

            return buffer[0] % 10;
        }

        /// <summary>
        /// Handles the EnterPressed event of the ntbValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ntbValue_EnterPressed(object sender, EventArgs e)
        {
            tbCode.Focus();
        }

        /// <summary>
        /// Handles the EnterPressed event of the tbCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tbCode_EnterPressed(object sender, EventArgs e)
        {
            // Enter in the code box runs the same validation as the OK button; the handler does
            // not read its event args, so null is passed.
            okButton_Click(sender, null);
        }
    }
}
