/*
 * Prompts for a custom name for a sale item whose product has the capture-name setting, and sets
 * the entered text as the item's name when accepted. ShowAsync stores the item and callback for
 * the click handlers. Close hides the on-screen keyboard that ShowAsync opens.
 */
using ZenbeNia.Controls.General;
using ZenbeNia.ViewModels;
using System;
using System.Windows;

namespace ZenbeNia.Controls.SalesScreen
{
    /// <summary>
    /// Interaction logic for ChangeName.xaml
    /// </summary>
    public partial class ChangeName : AsyncDialog
    {
        SaleItemViewModel _item;
        Action _done;
        public ChangeName()
        {
            InitializeComponent();
        }

        public void ShowAsync(SaleItemViewModel item, Action done)
        {
            var product = item.GetProduct();
            // Items with no product or without the setting skip the dialog, but done is still
            // invoked so the caller carries on.
            if (product == null || !product.HasSetting(Product.ProductSettings.CAPTURE_NAME))
            {
                done?.Invoke();
                return;
            }

            _item = item;
            _done = done;

            ProductNameTextBox.Text = string.Empty;
            ProductNameTextBox.Hint = product.Name;

            Show(ProductNameTextBox);

            MainWindow.SalesScreen.ShowKeyboard(null);
        }

        void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            _item.SetName(ProductNameTextBox.Text);
            _done?.Invoke();
            Close();
        }

        /// <summary>
        /// Cancelling closes without calling done.
        /// </summary>
        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        protected override void Close()
        {
            MainWindow.SalesScreen.HideKeyboard();
            base.Close();
        }
    }
}
