/*
 * Runs a reusable panel as a modal dialog that adds or edits a customer category. Each Show method
 * fills the controls, resets _result to null and passes it by reference to
 * VisualHelpers.ShowDialog. The OK, Cancel and Enter handlers set _result to true or false. Once
 * that call returns, the Show method reads _result to build or update a CustomerCategory.
 * OkButton_Click sets true only after the discount text parses as a whole number from 0 to 100, so
 * the later int.Parse works on checked text.
 */
using CustomWPFColorPicker;
using ZenbeNia.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for CustomerCategoryEdit.xaml
    /// </summary>
    public partial class CustomerCategoryEdit : UserControl
    {
        /// <summary>
        /// Null while no decision has been made, true when the input is accepted, false when
        /// cancelled; shared between the Show methods and the button handlers.
        /// </summary>
        bool? _result;

        public CustomerCategoryEdit()
        {
            InitializeComponent();
            // After a colour is picked, focus returns to the name box so the keyboard flow
            // continues.
            ColorPicker.ColorChanged += delegate { CategoryName.Focus(); };
        }

        /// <summary>
        /// Lets outside code end the dialog the same way the Cancel button does.
        /// </summary>
        internal void Cancel()
        {
            _result = false;
        }



        internal CustomerCategory ShowAddDialog()
        {
            // prepare to add
            _result = null;
            Title.Tag = "New Customer Category";
            OkButton.Content = "Add Category";
            OkButton.Tag = "add";
            CategoryName.Text = "";
            // New categories start with the colour of ProductCategory.Other.
            ColorPicker.CurrentColor = ProductCategory.Other.ColourBrush;
            // Starting at "0" means accepting without typing a discount passes the 0–100 check.
            CategoryDiscount.Text = "0";
            // run the dialog
            VisualHelpers.ShowDialog(this, CategoryName, ref _result);

            if (_result.Value)
            {
                CustomerCategory newCC = new CustomerCategory();
                newCC.Name = CategoryName.Text;
                newCC.Color = VisualHelpers.BrushToInt(ColorPicker.CurrentColor);
                // Only OkButton_Click sets _result to true, and only after TryParse succeeded, so
                // this parse sees checked text, e.g. "15" becomes 15.
                newCC.DiscountPercent = int.Parse(CategoryDiscount.Text);
                return newCC;
            }
            else
                return null;
        }



        internal bool ShowEditDialog(CustomerCategory customerCategory)
        {
            // prepare to edit
            _result = null;
            Title.Tag = "Edit Customer Category";
            OkButton.Content = "Save Changes";
            OkButton.Tag = "save";
            CategoryName.Text = customerCategory.Name;
            ColorPicker.CurrentColor = VisualHelpers.GetItemColor(customerCategory);
            CategoryDiscount.Text = customerCategory.DiscountPercent.ToString();
            // Selecting the existing name lets the first keystroke replace it.
            CategoryName.SelectAll();
            // run the dialog
            VisualHelpers.ShowDialog(this, CategoryName, ref _result);

            if (_result.Value)
            {
                customerCategory.Name = CategoryName.Text;
                customerCategory.Color = VisualHelpers.BrushToInt(ColorPicker.CurrentColor);
                // The value was checked to lie between 0 and 100 in OkButton_Click.
                customerCategory.DiscountPercent = int.Parse(CategoryDiscount.Text);
                return true;
            }
            else
                return false;
        }


        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            int intResult;

            // The checks run in order: not a number, above 100, below 0. For example, "abc" fails
            // the first, "120" the second, "-5" the third, and "100" passes. Each failure shows a
            // message and selects and focuses the discount text, and leaves _result unchanged.
            if (!int.TryParse(CategoryDiscount.Text, out intResult))
            {
                MessageBox2.Show("Discount percent must be a number.");
                CategoryDiscount.SelectAll();
                CategoryDiscount.Focus();
            }
            else if (intResult > 100)
            {
                MessageBox2.Show("Discount cannot be higher than 100%.");
                CategoryDiscount.SelectAll();
                CategoryDiscount.Focus();
            }
            else if (intResult < 0)
            {
                MessageBox2.Show("Discount cannot be negative.");
                CategoryDiscount.SelectAll();
                CategoryDiscount.Focus();
            }
            else
                _result = true;
        }



        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }

        private void CategoryName_EnterPressed(object sender, EventArgs e)
        {
            CategoryDiscount.Focus();
        }

        private void CategoryDiscount_EnterPressed(object sender, EventArgs e)
        {
            // OkButton_Click never reads its event arguments, so passing null is harmless here.
            OkButton_Click(sender, null);
        }
    }
}
