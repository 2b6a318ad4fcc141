/*
 * Lets the user add a new supplier or edit an existing one in a modal dialog. ShowAddDialog clears
 * every field and returns a new Supplier built from them, or null when cancelled. ShowEditDialog
 * loads a supplier's values and, on accept, writes the fields back into that same object. Both
 * pass _result by reference to VisualHelpers.ShowDialog, the OK and Cancel handlers set it, and
 * the show methods read it after that call returns.
 */
namespace ZenbeNia
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for the SupplierEditor 
    /// </summary>
    public partial class SupplierEditor
    {
        /// <summary>
        /// Set only by the OK and Cancel handlers; both show methods read it with .Value after the
        /// dialog, so it is expected to hold true or false by then.
        /// </summary>
        private bool? _result;

        public SupplierEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Displays the add dialog with all the fields blank
        /// </summary>
        /// <returns>A supplier</returns>
        internal Supplier ShowAddDialog()
        {
            // Every field is blanked because the same instance can be shown again and would
            // otherwise keep text from the last add or edit.
            SupplierName.Text = string.Empty;
            SupplierCode.Text = string.Empty;
            SupplierDescription.Text = string.Empty;
            CompanyName.Text = string.Empty;
            ComapnyContactName.Text = string.Empty;
            CompanyPhone.Text = string.Empty;
            CompanyEmail.Text = string.Empty;
            CompanyAddress.Text = string.Empty;
            OrdersContactName.Text = string.Empty;
            OrdersPhone.Text = string.Empty;
            OrdersEmail.Text = string.Empty;
            OrdersAddress.Text = string.Empty;
            // The cancel button's content carries the dialog heading, so it reads "New Supplier"
            // here and "Update Supplier" in edit mode.
            CancelButton.Content = "New Supplier";
            OkButton.Content = "Add";
            // The Tag comes from the application-wide resource keyed "Add"; the edit path uses the
            // "Save" resource instead.
            OkButton.Tag = Application.Current.Resources["Add"];

            // SupplierName is the control handed to ShowDialog here, as it is in the edit path.
            VisualHelpers.ShowDialog(this, SupplierName, ref _result);
            if (!_result.Value)
                return null;

            // Field text is copied as typed with no checks, so empty fields give empty strings on
            // the new supplier.
            return new Supplier
            {
                Name = SupplierName.Text,
                Code = SupplierCode.Text,
                Description = SupplierDescription.Text,
                CompanyName = CompanyName.Text,
                CompanyContactName = ComapnyContactName.Text,
                CompanyPhone = CompanyPhone.Text,
                CompanyEmail = CompanyEmail.Text,
                CompanyAddress = CompanyAddress.Text,
                OrdersContactName = OrdersContactName.Text,
                OrdersPhone = OrdersPhone.Text,
                OrdersEmail = OrdersEmail.Text,
                OrdersAddress = OrdersAddress.Text
            };
        }

        /// <summary>
        /// OK Button Click - Accepts the form
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/>Event data.</param>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Accepting performs no validation; any field contents are taken.
            _result = true;
        }

        /// <summary>
        /// Cancel Button Click - Cancels the edit form
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/>Event data.</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A false result makes ShowAddDialog return null and ShowEditDialog return false.
            _result = false;
        }

        /// <summary>
        /// Supplier Edit function load into the edit control
        /// </summary>
        /// <param name="supplier">The supplier to edit</param>
        internal bool ShowEditDialog(Supplier supplier)
        {
            CancelButton.Content = "Update Supplier";
            SupplierName.Text = supplier.Name;
            SupplierCode.Text = supplier.Code;
            SupplierDescription.Text = supplier.Description;
            CompanyName.Text = supplier.CompanyName;
            ComapnyContactName.Text = supplier.CompanyContactName;
            CompanyPhone.Text = supplier.CompanyPhone;
            CompanyEmail.Text = supplier.CompanyEmail;
            CompanyAddress.Text = supplier.CompanyAddress;
            OrdersContactName.Text = supplier.OrdersContactName;
            OrdersPhone.Text = supplier.OrdersPhone;
            OrdersEmail.Text = supplier.OrdersEmail;
            OrdersAddress.Text = supplier.OrdersAddress;
            OkButton.Content = "Save";
            OkButton.Tag = Application.Current.Resources["Save"];

            VisualHelpers.ShowDialog(this, SupplierName, ref _result);
            if (!_result.Value)
                return false;

            // Values are written back only on accept; a cancelled edit leaves the caller's
            // supplier object untouched.
            supplier.Name = SupplierName.Text;
            supplier.Code = SupplierCode.Text;
            supplier.Description = SupplierDescription.Text;
            supplier.CompanyName = CompanyName.Text;
            supplier.CompanyContactName = ComapnyContactName.Text;
            supplier.CompanyPhone = CompanyPhone.Text;
            supplier.CompanyEmail = CompanyEmail.Text;
            supplier.CompanyAddress = CompanyAddress.Text;
            supplier.OrdersContactName = OrdersContactName.Text;
            supplier.OrdersPhone = OrdersPhone.Text;
            supplier.OrdersEmail = OrdersEmail.Text;
            supplier.OrdersAddress = OrdersAddress.Text;

            // True means the user accepted, even if no value actually changed.
            return true;
        }


    }
}
