/*
 * A quick add-product form on DynamicViewController. It collects name, price, category, barcode
 * and a sale-screen flag, validates them, creates the product through the web service, runs a full
 * sync and then closes. Scanned barcodes fill the barcode field.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Crud;

public class ProductCrudController : DynamicViewController, IBarcodeScannerListener
{
	private readonly ISyncService _syncService;

	private readonly ICrudWebService<Product> _webService;

	private ITextBox _name;

	private ITextBox _price;

	private ITextBox _barcode;

	private ICheckBox _saleScreenButton;

	private IComboBox _category;

	/// <summary>
	/// Read when the view is built. When set, it pre-fills the barcode, unchecks Sale Screen Button
	/// and changes the success message to ask for a rescan.
	/// </summary>
	public string Barcode { get; internal set; }

	public ProductCrudController(IViewService viewService, IMessageBox messageBox, ISyncService syncService, ICrudWebService<Product> webService)
		: base(viewService, messageBox)
	{
		_syncService = syncService;
		_webService = webService;
	}

	/// <summary>
	/// Each scan overwrites the barcode field, whatever the entity type.
	/// </summary>
	public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
	{
		_barcode.Text = barcode;
	}

	protected override void SetupView()
	{
		_name = AddTextBox("Name", "Product name");
		_price = AddTextBox("Price", "0.00");
		_price.KeyboardType = TextBoxKeyboard.Decimal;
		_category = AddComboBox();
		_category.Text = "Category";
		_category.Items = _syncService.ProductCategories ?? Array.Empty<ProductCategory>();
		_barcode = AddTextBox("Barcode", "123467890");
		if (!string.IsNullOrEmpty(Barcode))
		{
			_barcode.Text = Barcode;
		}
		_saleScreenButton = AddCheckBox("Sale Screen Button");
		_saleScreenButton.Checked = string.IsNullOrEmpty(Barcode);
		base.View.Title = "Add Product";
	}

	protected override bool Validate()
	{
		if (string.IsNullOrEmpty(_name.Text))
		{
			return false;
		}
		if (_name.Text.Length > Product.MaxNameLength)
		{
			return false;
		}
		if (!string.IsNullOrEmpty(_barcode.Text) && _barcode.Text.Length > Product.MaxCodeLength)
		{
			return false;
		}
		// The price must parse as a decimal in the current culture, because CreateModel parses it
		// again with decimal.Parse.
		if (!decimal.TryParse(_price.Text, out var _))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The full sync runs only after CreateAsync completes. The success message and
	/// PopViewController are then posted through UpdateUi, so the view closes only after the
	/// message has been shown.
	/// </summary>
	protected override async void Accept()
	{
		try
		{
			Product model = CreateModel();
			await RunAsyncUiTaskAsync(async () =>
			{
				await _webService.CreateAsync(model);
				await _syncService.SyncNow(fullSync: true);
				UpdateUi(async delegate
				{
					if (!string.IsNullOrEmpty(Barcode))
					{
						await MessageBox.ShowMessage("Success", "Product Added. Please scan barcode again to add to sale.");
					}
					else
					{
						await MessageBox.ShowMessage("Success", "Product Added.");
					}
					PopViewController();
				});
			}, "Adding Product", "Error Adding Product");
		}
		catch
		{
		}
	}

	private Product CreateModel()
	{
		int? categoryId = null;
		// NoCategory is matched by Id, so choosing it, or having no selection, leaves CategoryId
		// null.
		if (_category.SelectedItem is ProductCategory { Id: var id } && id != ProductCategory.NoCategory.Id)
		{
			categoryId = id;
		}
		Product product = Product.CreateNew();
		product.Name = _name.Text.Trim();
		product.Retail = decimal.Parse(_price.Text.Trim());
		product.CategoryId = categoryId;
		product.SetSetting(Product.ProductSettings.ShowOnSalesScreen, _saleScreenButton.Checked);
		// A blank or whitespace-only barcode leaves Code as Product.CreateNew set it; otherwise
		// the trimmed text is stored.
		if (!string.IsNullOrEmpty(_barcode.Text.Trim()))
		{
			product.Code = _barcode.Text.Trim();
		}
		return product;
	}
}
