/*
 * A dialog that adds a new customer or edits an existing one, with a single instance reused for
 * both. ShowAddDialog or ShowEditDialog resets the stored state, saves the caller's callback and
 * fills the form. The OK handler checks that a name is entered, then branches on whether _customer
 * is set. Both paths copy the form into a Customer through UpdateModelFromUI and run the server
 * call inside an AsyncActionDialog. On success they update the local customer cache, invoke the
 * saved callback and close, and closing also hides the on-screen keyboard that showing opened.
 */
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
	public partial class NewCustomer : AsyncDialog
	{
		private Action<Customer> _addResult;
		private Action _customerUpdated;
		/// <summary>
		/// Null means add mode and non-null means edit mode; AddCustomerButton_Click chooses its
		/// path from this field alone.
		/// </summary>
		private Customer _customer;
		private CustomerDetails _customerDetails;
		private StreamGeometry _addIcon, _saveIcon;
		/// <summary>
		/// These labels are both the gender segment items and the values compared against when
		/// mapping to and from Customer.Male (true, false or null).
		/// </summary>
		private const string MaleValue = "Male";
		private const string FemaleValue = "Female";
		private const string UnspecifiedValue = "Unspecified";

		/// <summary>
		/// Used once: the next ShowAddDialog copies it into the card field and clears it, so a
		/// later add opens with an empty card number.
		/// </summary>
		public string DefaultCardNumber { get; set; }

		public NewCustomer()
		{
			InitializeComponent();

			segmentGender.SetItems(MaleValue, FemaleValue, UnspecifiedValue);
			// The segment index is cast straight to and from VaccinationStatus elsewhere, so this
			// item order is what ties each index to an enum value.
			segmentVaccination.SetItems(VaccinationStatus.Unknown.ToString(), VaccinationStatus.Unvaccinated.ToString(), VaccinationStatus.Vaccinated.ToString());

			// A missing resource, or one that is not a StreamGeometry, makes construction throw
			// rather than leaving a button without an icon.
			_addIcon = (Application.Current.Resources["Add"] as StreamGeometry) ?? throw new Exception();
			_saveIcon = (Application.Current.Resources["Tick"] as StreamGeometry) ?? throw new Exception();
		}

		public void ShowAddDialog(Action<Customer> result)
		{
			// Clearing all four fields puts the dialog in add mode and drops any callback left
			// over from an earlier edit.
			_customer = null;
			_addResult = result;
			_customerDetails = null;
			_customerUpdated = null;

			TitleText.Text = "New Customer";
			OkButton.Content = "Add";
			OkButton.Icon = _addIcon;

			addName.Text            = string.Empty;
			addEmail.Text           = string.Empty;
			addPhone.Text           = string.Empty;
			addPhoneMob.Text        = string.Empty;
			addAddress.Text         = string.Empty;
			tbLastName.Text         = string.Empty;
			txtNotes.Text           = string.Empty;
            addCompany.Text        = string.Empty;
			// Index 0 is the Unknown item, given the order set in the constructor.
			segmentVaccination.ActiveSegmentIndex = 0;
			segmentVaccination.Visibility = BusinessProfile.Settings.HasFlag(BusinessSettings.Vaccination).BoolToVisible();
			if (!string.IsNullOrEmpty(DefaultCardNumber)) {
				tbCardNumber.Text = DefaultCardNumber;
				DefaultCardNumber = string.Empty;
			} else {
				tbCardNumber.Text = string.Empty;
			}

			// Called after the card field is set, so a prefilled card number is taken into
			// account.
			DoSwipeCardReaderWarningVisible();
			segmentGender.ActiveSegment = UnspecifiedValue;
			ntbChargeAccountLimit.Text = string.Empty;
			ntbChargeAccountLimit.Visibility = Visibility.Visible;
			ChargeAccountTabItem.Visibility = BusinessProfile.CustomerChargeAccount.BoolToVisible();
			ntbLoyalty.Visibility = Visibility.Collapsed;

			LoadCategories();

			// Index 0 is the "No Category" entry; the loop below replaces it only when a
			// category's ID equals the business default.
			CustomerCategoryList.SelectedIndex = 0;
			if (BusinessProfile.DefaultCustomerCategoryId!=null) 
			foreach(var i in CustomerCategoryList.Items)
			{
				var category = i as ComboBoxItem;
				if (category!=null) 
				{
					var catItem = category.Tag as CustomerCategory;
					if (catItem!=null && catItem.ID == BusinessProfile.DefaultCustomerCategoryId)
						CustomerCategoryList.SelectedItem = category;
				}
			}

			CustomerTabs.SelectedIndex = 0;
			Show(addName);
			MainWindow.SalesScreen.ShowKeyboard();
		}

		protected override void Close()
		{
			base.Close();
			MainWindow.SalesScreen.HideKeyboard();
		}

		/// <summary>
		/// Rebuilds the list on every show: "No Category" with a null Tag at index 0, a separator
		/// at index 1, then one item per cached category with the CustomerCategory in its Tag,
		/// which UpdateModelFromUI reads to get CategoryId.
		/// </summary>
		private void LoadCategories()
		{
			CustomerCategoryList.Items.Clear();
			var item = new ComboBoxItem { Content = "No Category", Tag = null };
			CustomerCategoryList.Items.Add(item);
			CustomerCategoryList.Items.Add(new System.Windows.Controls.Separator());

			foreach (var category in BackgroundSync.CustomerSync.Categories)
			{
				var catItem = new ComboBoxItem { Content = category.Name, Foreground = category.GetItemColor(), Tag = category };
				CustomerCategoryList.Items.Add(catItem);
			}

			CustomerCategoryList.SelectedIndex = 0;
		}

		public void ShowEditDialog(Customer customer, Action customerUpdated)
		{
			_addResult = null;
			_customerDetails = null;
			_customerUpdated = customerUpdated;
			_customer = customer;

			TitleText.Text = "Update Customer";
			OkButton.Content = "Update";
			OkButton.Icon = _saveIcon;

			addName.Text                = customer.Name;
			addEmail.Text               = customer.Email;
			addPhone.Text               = customer.Phone;
			addPhoneMob.Text            = customer.PhoneMob;
			addAddress.Text             = customer.Address;
			tbCardNumber.Text           = customer.CardNumber;

			tbLastName.Text             = customer.LastName;
			txtNotes.Text               = customer.Notes;
			addCompany.Text             = customer.Company;
			// Relies on the enum values matching the segment order set in the constructor.
			segmentVaccination.ActiveSegmentIndex = (int)customer.VaccinationStatus;
			segmentVaccination.Visibility = BusinessProfile.Settings.HasFlag(BusinessSettings.Vaccination).BoolToVisible();
			DoSwipeCardReaderWarningVisible();
			ntbLoyalty.Visibility = Visibility.Collapsed;


			if (customer.Male != null && customer.Male.Value)
				segmentGender.ActiveSegment = MaleValue;
			else if (customer.Male != null && !customer.Male.Value)
				segmentGender.ActiveSegment = FemaleValue;
			else
				segmentGender.ActiveSegment = UnspecifiedValue;

			ntbLoyalty.Visibility = Visibility.Collapsed;
			// The limit field and tab are hidden in edit mode, but the text is still loaded so
			// that UpdateModelFromUI writes the existing limit back instead of nulling it.
			ntbChargeAccountLimit.Visibility = Visibility.Collapsed;
			if (customer.ChargeAccountLimit != null)
				ntbChargeAccountLimit.Text = customer.ChargeAccountLimit.ToString();
			else
				ntbChargeAccountLimit.Text = "";
			ChargeAccountTabItem.Visibility = Visibility.Collapsed;
			LoadCategories();

			// If no category matches, or the customer has none, "No Category" stays selected from
			// LoadCategories.
			foreach (var i in CustomerCategoryList.Items)
			{
				var category = i as ComboBoxItem;
				if (category != null && category.Tag != null && category.Tag is CustomerCategory && customer.GetCategory() != null && (category.Tag as CustomerCategory).ID == customer.GetCategory().ID)
					CustomerCategoryList.SelectedItem = i;
			}

			CustomerTabs.SelectedIndex = 0;
			Show(addName);
			MainWindow.SalesScreen.ShowKeyboard();
		}

		private void AddCustomerButton_Click(object sender, RoutedEventArgs e)
		{
			// Only the name is required; a whitespace-only name passes this check.
			if (string.IsNullOrEmpty(addName.Text))
			{
				ErrorMessageBox.ShowAsync("Error", "You must enter a name.", null);
				addName.Focus();
				return;
			}

			if (_customer == null)
				AddNewCustomer();
			else
				UpdateCustomer();
		}

		private void UpdateCustomer()
		{
			// Only ID and ChargeBalance are carried over from the original; every other value sent
			// comes from the form.
			var updateCustomer = new Customer
			{
				ID = _customer.ID,
				ChargeBalance = _customer.ChargeBalance,
			};

			UpdateModelFromUI(updateCustomer);

			new AsyncActionDialog
			{
				ActionMessage = "Updating Customer",
				FailureMessage = "Failed To Update Customer",
				Action = () => updateCustomer.Update(NewApi.Auth.AccessKey, NewApi.Auth.StaffId),
				ActionSuccess = () =>
				{
					// The original object and any cached copy are changed only after the server
					// call succeeds, so a failure leaves local data as it was; Store then saves
					// the cache.
					UpdateModelFromUI(_customer);

					var cachedCustomer = BackgroundSync.CustomerSync.Customers.FirstOrDefault(c => c.ID == _customer.ID);
					if (cachedCustomer != null)
						UpdateModelFromUI(cachedCustomer);

					BackgroundSync.CustomerSync.Store();
					_customerUpdated?.Invoke();
					Close();
				}
			}.Act();
		}

		private void AddNewCustomer()
		{
			var newCustomer = new Customer();

			UpdateModelFromUI(newCustomer);

			new AsyncActionDialog
			{
				ActionMessage = "Adding Customer",
				FailureMessage = "Failed To Add Customer",
				Action = () => newCustomer.Add(NewApi.Auth.AccessKey, NewApi.Auth.StaffId),
				ActionSuccess = () =>
				{
					// The same object that was sent is cached and handed to the caller.
					BackgroundSync.CustomerSync.AddToCache(newCustomer);
					_addResult?.Invoke(newCustomer);
					Close();
				}
			}.Act();
		}

		private void UpdateModelFromUI(Customer customer)
		{
			customer.Address            = addAddress.Text;
			customer.Name               = addName.Text;
			customer.LastName           = tbLastName.Text;
			customer.Email              = addEmail.Text;
			customer.Phone              = addPhone.Text;
			customer.PhoneMob           = addPhoneMob.Text;
			// "No Category" has a null Tag and the separator is not a ComboBoxItem, so both give a
			// null CategoryId.
			customer.CategoryId         = (CustomerCategoryList.SelectedItem as ComboBoxItem)?.Tag != null ? ((CustomerCategoryList.SelectedItem as ComboBoxItem)?.Tag as CustomerCategory).ID : (int?)null;
			customer.CardNumber         = tbCardNumber.Text;
			customer.Notes              = txtNotes.Text;
			customer.Company 			= addCompany.Text;
			// A StoreID of 0 or -1 is sent as no store (null).
			customer.StoreId            = ZenbeNia.Api.Settings.StoreID == 0 || ZenbeNia.Api.Settings.StoreID==-1 ? (int?)null : ZenbeNia.Api.Settings.StoreID;
			customer.VaccinationStatus	= (VaccinationStatus)segmentVaccination.ActiveSegmentIndex;
			if (segmentGender.ActiveSegment == MaleValue) customer.Male = true;
			else if (segmentGender.ActiveSegment == FemaleValue) customer.Male = false;
			else customer.Male = null;
			// An empty field clears the limit; otherwise the control's DecimalValue is stored.
			if (!string.IsNullOrEmpty(ntbChargeAccountLimit.Text))
				customer.ChargeAccountLimit =(decimal?)ntbChargeAccountLimit.DecimalValue;
			else
				customer.ChargeAccountLimit = null;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The Enter handlers move focus in order: first name, last name, email, phone, mobile,
		/// address.
		/// </summary>
		private void addName_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(tbLastName);
		}

		private void addLastName_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(addEmail);
		}

		private void addEmail_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(addPhone);
		}

		private void addPhone_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(addPhoneMob);
		}

		private void addPhoneMob_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(addAddress);
		}

		private void tbCardNumber_TextChanged(object sender, TextChangedEventArgs e) => DoSwipeCardReaderWarningVisible();

		/// <summary>
		/// The warning shows only when a card number is entered and no card reader device ID is set
		/// in local settings.
		/// </summary>
		private void DoSwipeCardReaderWarningVisible() => noCardReaderSetup.Visibility = !string.IsNullOrEmpty(tbCardNumber.Text) && string.IsNullOrEmpty(ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.CardReaderDeviceId) ? Visibility.Visible : Visibility.Collapsed;
	}
}
