/*
 * A WPF user control that works as a modal editor for a ProductCategory, with an add mode and an
 * edit mode. Each Show method resets _result to null, fills the fields, passes _result by
 * reference to VisualHelpers.ShowDialog, and then reads it. OK and Enter in the name box set
 * _result to true only when validation passes. The Cancel button and Cancel() set it to false. On
 * true, UpdateProductCategory copies the colour, name, times and flags into a new category or into
 * the one being edited.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for ProductCategoryEditor.xaml
    /// </summary>
    public partial class ProductCategoryEditor : UserControl
    {
        public ProductCategoryEditor()
        {
            InitializeComponent();
            ColorPicker.ColorChanged += delegate { CategoryName.Focus(); };
        }

        /// <summary>
        /// Null means no answer yet, true means accepted and false means cancelled. Reading .Value
        /// throws InvalidOperationException if it is still null.
        /// </summary>
        private bool? _result;

        public ProductCategory ShowAddDialog()
        {
            _result = null;

            this.CancelButton.Content = "New Product Category";
            this.OkButton.Content = "Add";
            this.OkButton.Tag = Application.Current.Resources["Add"];
            this.CategoryName.Text = string.Empty;
            // New categories start with the colour of ProductCategory.Other.
            this.ColorPicker.CurrentColor = ProductCategory.Other.ColourBrush;
            // The default window runs from now to one hour later, and both time limits start
            // unchecked.
            tpStart.Value = DateTime.Now;
            tpFinish.Value = DateTime.Now.AddHours(1);
            stStart.IsChecked = false;
            stFinish.IsChecked = false;
            tcMain.SelectedIndex = 0;
            settingLargeSalesScreenButton.IsChecked = false;

            VisualHelpers.ShowDialog<bool>(this, CategoryName, ref _result);

            if (_result.Value)
            {
                // Only the add path collapses the editor here, and it does so before returning the
                // new category.
                Visibility = Visibility.Collapsed;
                var ret = new ProductCategory();
                UpdateProductCategory(ret);
                return ret;
            }
            else
            {
                return null;
            }
        }

        private void UpdateProductCategory(ProductCategory ret)
        {
            // The colour is stored as an int through BrushToInt, and ShowEditDialog turns it back
            // with IntToBrush.
            ret.Color = VisualHelpers.BrushToInt(ColorPicker.CurrentColor);
            ret.Name = CategoryName.Text;
            // Times are saved as 24-hour strings without a date, so 2:30 PM becomes "14:30".
            // DateTime.Parse later reads this back as that time on the current date.
            ret.AvailabilityStartTime = tpStart.Value.ToString("HH:mm");
            ret.AvailabilityFinishTime = tpFinish.Value.ToString("HH:mm");
            ret.UsesStartTime = stStart.IsChecked;
            ret.UsesFinishTime = stFinish.IsChecked;
        }

        public bool ShowEditDialog(ProductCategory category)
        {
            _result = null;

            this.CancelButton.Content = "Update Product Category";
            this.OkButton.Content = "Save";
            this.OkButton.Tag = Application.Current.Resources["Save"];

            this.CategoryName.Text = category.Name;
            this.ColorPicker.CurrentColor = VisualHelpers.IntToBrush(category.Color);
            tcMain.SelectedIndex = 0;
            // If either stored time is missing, both pickers fall back to now and one hour later.
            if (string.IsNullOrEmpty(category.AvailabilityStartTime)
                || string.IsNullOrEmpty(category.AvailabilityFinishTime))
            {
                tpStart.Value = DateTime.Now;
                tpFinish.Value = DateTime.Now.AddHours(1);
            }
            else
            {
                tpStart.Value = DateTime.Parse(category.AvailabilityStartTime);
                tpFinish.Value = DateTime.Parse(category.AvailabilityFinishTime);
            }
            stStart.IsChecked = category.UsesStartTime;
            stFinish.IsChecked = category.UsesFinishTime;

            CategoryName.CaretToEnd();

            VisualHelpers.ShowDialog<bool>(this, CategoryName, ref _result);

            if (_result.Value)
            {
                // The category is changed in place only on accept and is left untouched on cancel.
                UpdateProductCategory(category);
            }

            return _result.Value;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // When the name is empty, a message is shown and _result keeps its current value.
            if (ValidateCategoryData())
                _result = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }

        private bool ValidateCategoryData()
        {
            // Only an empty name is rejected, so a name made only of spaces passes.
            if (CategoryName.Text.Length < 1)
            {
                ErrorMessageBox.Show("You must enter a name for this category.");
                return false;
            }
            return true;
        }

        private void CategoryName_EnterPressed(object sender, EventArgs e)
        {
            if (ValidateCategoryData())
                _result = true;
        }

        /// <summary>
        /// Sets the same false result as the Cancel button, for callers outside the control.
        /// </summary>
        internal void Cancel()
        {
            _result = false;
        }
    }
}
