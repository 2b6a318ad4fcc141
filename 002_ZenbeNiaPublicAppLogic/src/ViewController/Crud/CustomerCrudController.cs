/*
 * A create and edit form for customers. Text boxes and a category combo box in two tabs are filled
 * from a Customer and copied back into one, with CustomerCategory.NoCategory meaning no category.
 * After a save, CreatedOrUpdated updates the synced customer data, can put the customer on the
 * open sale, leaves the screen and calls Done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController.Crud;

public class CustomerCrudController : CrudControllerBase<Customer>
{
	private readonly ISyncService _syncService;

	private readonly ILookupService _lookupService;

	private readonly ISaleManager _saleManager;

	private readonly IStoreManager _storeManager;

	private IDynamicTab _generalTab;

	private ITextBox _firstName;

	private ITextBox _lastName;

	private ITextBox _company;

	private ITextBox _email;

	private ITextBox _phone;

	private ITextBox _mobile;

	private ITextBox _address;

	private IComboBox _category;

	private ITextBox _cardNumber;

	private IDynamicTab _notesTab;

	private ITextBox _notes;

	/// <summary>
	/// When true and the current sale isn't completed, a successful save sets this customer on the
	/// sale and returns to the sales screen instead of just popping this view.
	/// </summary>
	public bool SetCustomerOnCurrentSale { get; set; }

	public CustomerCrudController(ISyncService syncService, ICrudWebService<Customer> webService, IViewService viewService, IMessageBox messageBox, ILookupService lookupService, ISaleManager saleManager, IStoreManager storeManager) : base(syncService, webService, viewService, messageBox)
	{
		_syncService = syncService;
		_lookupService = lookupService;
		_saleManager = saleManager;
		_storeManager = storeManager;
	}

	protected override Customer CreateModel(int id)
	{
		return new Customer(id);
	}

	protected override void InitializeView()
	{
		_generalTab = base.View.AddTab("General", ButtonIcon.Info);
		_firstName = _generalTab.AddTextBox("First Name", "John");
		_lastName = _generalTab.AddTextBox("Last Name", "Doe");
		_company = _generalTab.AddTextBox("Company", _syncService.BusinessProfile?.Name ?? "ZenbeNia");
		_email = _generalTab.AddTextBox("Email", "example@example.com");
		_phone = _generalTab.AddTextBox("Phone", "01 123 456");
		_mobile = _generalTab.AddTextBox("Mobile", "01 123 456");
		_address = _generalTab.AddMultiLineTextBox();
		_address.Label = "Address";
		_address.Hint = "123 Example Street";
		// NoCategory always comes first; the other categories leave out POS button categories and
		// are sorted by name.
		List<CustomerCategory> categories = new List<CustomerCategory> { CustomerCategory.NoCategory };
		categories.AddRange((SyncService.CustomerCategories ?? Array.Empty<CustomerCategory>()).Where((CustomerCategory c) => c.CategoryType != CategoryType.POSButtonCategory).OrderBy((CustomerCategory c) => c.Name));
		_category = _generalTab.AddComboBox();
		_category.Text = "Category";
		_category.Items = categories.ToArray();
		int? defaultCategoryId = _syncService.BusinessProfile?.DefaultCustomerCategoryId;
		// Starts on the business profile's default category. If there is none, or the lookup
		// returns null, NoCategory is selected.
		_category.SelectedItem = (defaultCategoryId.HasValue ? _syncService.GetCustomerCategory(defaultCategoryId.Value) : CustomerCategory.NoCategory) ?? CustomerCategory.NoCategory;
		_cardNumber = _generalTab.AddTextBox("Card Number ", "000001");
		// AutoFillCardNumber is read only here, so it must be set before the view is built to have
		// any effect.
		if (!string.IsNullOrEmpty(AutoFillCardNumber))
		{
			_cardNumber.Text = AutoFillCardNumber;
		}
		_notesTab = base.View.AddTab("Notes", ButtonIcon.Note);
		_notes = _notesTab.AddMultiLineTextBox();
		_notes.Label = "";
		_notes.Hint = "Enter private notes for this customer";
	}

	protected override void Load(Customer customer)
	{
		_firstName.Text = customer.Name;
		_lastName.Text = customer.LastName;
		_notes.Text = customer.Notes;
		_company.Text = customer.Company;
		_email.Text = customer.Email;
		// A missing or unknown category falls back to NoCategory, so the combo box is never left
		// without a selection.
		_category.SelectedItem = _lookupService.LookupCustomerCategory(customer) ?? CustomerCategory.NoCategory;
		_phone.Text = customer.Phone;
		_mobile.Text = customer.Mobile;
		_cardNumber.Text = customer.CardNumber;
		_address.Text = customer.Address;
	}

	protected override void MapModel(Customer customer)
	{
		customer.Name = _firstName.Text;
		customer.LastName = _lastName.Text;
		customer.Email = _email.Text;
		customer.Company = _company.Text;
		customer.Notes = _notes.Text;
		customer.Phone = _phone.Text;
		customer.Mobile = _mobile.Text;
		customer.CardNumber = _cardNumber.Text;
		// StoreId is overwritten on every save, so editing a customer assigns it to the store
		// currently in use.
		customer.StoreId = _storeManager.CurrentStoreId;
		customer.Address = _address.Text;
		// NoCategory is compared by reference, so choosing it, or having no selection, saves a
		// null CategoryId.
		if (_category.SelectedItem is CustomerCategory category && !ReferenceEquals(category, CustomerCategory.NoCategory))
		{
			customer.CategoryId = category.Id;
		}
		else
		{
			customer.CategoryId = null;
		}
	}

	/// <summary>
	/// Empty names pass. Only a first or last name longer than its Customer maximum fails here, for
	/// example one character over FirstNameMaxLength.
	/// </summary>
	protected override bool Validate()
	{
		if (!string.IsNullOrEmpty(_firstName.Text) && _firstName.Text.Length > Customer.FirstNameMaxLength)
		{
			return false;
		}
		if (!string.IsNullOrEmpty(_lastName.Text) && _lastName.Text.Length > Customer.LastNameMaxLength)
		{
			return false;
		}
		return base.Validate();
	}

	protected override string CreateTitle => "New Customer";

	protected override string CreatingTitle => "Creating Customer";

	protected override string UpdateTitle => "Edit Customer";

	protected override string UpdatingTitle => "Editing Customer";

	/// <summary>
	/// Invoked last in CreatedOrUpdated with the saved customer, after navigation; null means no
	/// callback.
	/// </summary>
	public Action<Customer> Done { get; set; }

	public string AutoFillCardNumber { get; set; }

	/// <summary>
	/// The synced customer data is updated before any navigation. If this save edited the customer
	/// already on an uncompleted sale, the sale receives the updated copy; when
	/// SetCustomerOnCurrentSale has already set it, the call is repeated.
	/// </summary>
	protected override void CreatedOrUpdated(Customer item)
	{
		SyncService.CustomerModelUpdated(item);
		if (SetCustomerOnCurrentSale && !SaleCalculator.IsCompleted(_saleManager.Sale))
		{
			_saleManager.SetCustomer(item);
			this.PopToViewController<SalesController>();
		}
		else
		{
			PopViewController();
		}
		// CustomerId is nullable, so a sale without a customer never matches the saved item.
		int? customerId = _saleManager.Sale.CustomerId;
		int id = item.Id;
		if (customerId == id && !SaleCalculator.IsCompleted(_saleManager.Sale) && EditingItem != null)
		{
			_saleManager.SetCustomer(item);
		}
		Done?.Invoke(item);
	}
}
