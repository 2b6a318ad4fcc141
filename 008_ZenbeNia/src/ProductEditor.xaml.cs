/*
 * Drives a modal product editor with three entry points: adding one product, editing one product,
 * and bulk-editing several at once. Each entry point resets every control, fills it from the
 * product or from defaults, then calls VisualHelpers.ShowDialog with _result passed by reference.
 * okButton_Click sets _result to true only after ValidateProductData passes, and Cancel sets it to
 * false. After the dialog returns, the entry point copies control values into a new or existing
 * Product. Overlays for stock increases, recommendations and co-reductions stage their edits in
 * private fields that the entry points read when saving, while text-change handlers guarded by a
 * loading flag keep cost, markup and retail price in step.
 */
namespace ZenbeNia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Printing;
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Documents;
	using System.Windows.Ink;
	using System.Windows.Input;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Imaging;
	using System.Windows.Shapes;

	using Api;

	/// <summary>
	///     Interaction logic for ProductEditor.xaml
	/// </summary>
#pragma warning disable 108,114
	public partial class ProductEditor : UserControl, IComponentConnector
#pragma warning restore 108,114
	{
		/// <summary>
		/// The product being edited by the single-product ShowEditDialog; null while adding or
		/// bulk-editing. ValidateProductData skips it in the code uniqueness check, and the
		/// picture, recommendation and co-reduction overlays fall back to its stored values.
		/// </summary>
		private Product _currentProduct;
		/// <summary>
		/// The products being bulk-edited; null outside the multi-product ShowEditDialog. A
		/// non-null value relaxes the name requirement and the low-price prompt in
		/// ValidateProductData.
		/// </summary>
		private List<Product> _currentProducts;
		/// <summary>
		/// Full product list used for code uniqueness, random barcode generation, and resolving the
		/// product IDs stored in recommendation and co-reduction data.
		/// </summary>
		private List<Product> _existingProducts;
		/// <summary>
		/// Dialog outcome, filled through the ref parameter of ShowDialog: true from a validated
		/// OK, false from Cancel. Each entry point reads .Value after the dialog, so it must hold a
		/// value by then.
		/// </summary>
		private bool? _result;
		/// <summary>
		/// The stock box, main or per-store, that the add-stock calculator writes back into; it is
		/// set when a stock button opens the calculator.
		/// </summary>
		private NumericTextBox _currentEditStock;
		private string _oldTitle;
		/// <summary>
		/// Recommendation data staged by the recommendations overlay, in the form "r=" followed by
		/// comma-separated product IDs; null means the overlay was not saved during this dialog.
		/// </summary>
		private string _newSettingsData;
		/// <summary>
		/// Co-reduction data staged by the co-reduction overlay, as "id=quantity" pairs joined by
		/// semicolons; null means not saved during this dialog, so stored product values are kept.
		/// </summary>
		private string _newCoReduceBy;
		/// <summary>
		/// Set while SetCoPart fills a row, so that tbCoReduceCode_TextChanged does not replace the
		/// code it just wrote with a name lookup.
		/// </summary>
		private bool _dontSearchCodes;
		/// <summary>
		/// While true, CalculateMarkup returns early, so programmatic price changes do not
		/// overwrite the markup box; ntbCost_TextChanged briefly clears it to recompute markup
		/// itself.
		/// </summary>
		private bool _loadingPrices;
		private bool _markupIgnore;

		public ProductEditor()
		{
			this.InitializeComponent();

			// Picks a suffix from the last character typed: 2 gives "nd", 3 gives "rd" and
			// anything else "th", so 4 reads as 4th one free.
			this.ntbEveryXFree.TextChanged += (s, e) =>
											{
												if (this.ntbEveryXFree.Text.EndsWith("2"))
												{
													this.lblXFree.Text = "nd one free";
												}
												else if (this.ntbEveryXFree.Text.EndsWith("3"))
												{
													this.lblXFree.Text = "rd one free";
												}
												else
												{
													this.lblXFree.Text = "th one free";
												}
											};
			// The three overlays start hidden; their buttons make them visible, and their save or
			// cancel handlers collapse them again.
			this.AddStockCalculator.Visibility = Visibility.Collapsed;
			this.RecommendationsManager.Visibility = Visibility.Collapsed;
			this.CoReductionManager.Visibility = Visibility.Collapsed;
			// The main stock button's Tag names the box it adds to, the same way
			// GenerateAddStockButton tags the per-store buttons, so ShowStockIncreateButton_Click
			// handles both.
			this.IncreaseStockButton.Tag = this.ntbMainStock;

			TouchKeyboard.AllKeyDownPreview += this.TouchKeyboard_AllKeyDownPreview;
		}

		/// <summary>
		/// Recomputes retail from markup when the on-screen keyboard sends a key while the markup
		/// box has focus, mirroring the KeyUp path; NtbMarkup_OnKeyUp never reads its KeyEventArgs,
		/// so passing null is harmless.
		/// </summary>
		private void TouchKeyboard_AllKeyDownPreview(TouchKeyboard sender, string key)
		{
			if (this.ntbMarkup != null && this.ntbMarkup.HasFocus)
				this.NtbMarkup_OnKeyUp(this, null);
		}

		/// <summary>
		/// Only ShowAddDialog reads this: when it is true after the dialog returns, the control is
		/// made visible again. Each entry point and both dialog buttons reset it to false.
		/// </summary>
		public bool ShowAgain { get; set; }

		/// <summary>
		/// Picture choice recorded by ImageButton_Click; the entry points apply NewPicturePath when
		/// NewPicture is set and, in single edit, clear the picture when DeletePicture is set.
		/// </summary>
		public bool NewPicture { get; private set; }
		public string NewPicturePath { get; private set; }
		public bool DeletePicture { get; private set; }
		private bool Loading { get; set; }

		/// <summary>
		/// Resets the form to new-product defaults, shows the dialog, and on OK builds and returns
		/// a new Product from the controls; on cancel it returns null. defaultCode pre-fills the
		/// code box. Stock levels, kitchen printer flags, recommendations, settings data, picture
		/// and supplier are applied after the initializer because they need helper calls or
		/// conditions.
		/// </summary>
		internal Product ShowAddDialog(string defaultCode, List<Product> existingProducts,
									   List<ProductCategory> categories, List<Supplier> suppliers, bool staffMode)
		{
			this.ShowAgain = false;
			this.ArrangeProduct = false;

			this.Loading = true;
			this.StaffMode = staffMode;
			this._btnCancel.Content = "New Product";
			this._btnOk.Content = "Add";
			this._btnOk.Tag = Application.Current.Resources["Add"];
			this.tbTax.Text = "" + BusinessProfile.Tax + "% Tax";
			this.tcMain.SelectedIndex = 0;

			this._existingProducts = existingProducts;
			this._currentProduct = null;
			this._currentProducts = null;
			this._newSettingsData = null;
			this._newCoReduceBy = null;

			this.NewPicture = false;
			this.NewPicturePath = string.Empty;
			this.DeletePicture = false;

			this.AvailableForSale.IsChecked = true;
			this.RequiresId.IsChecked = false;
			this.tbName.Text = string.Empty;
			this.tbDescription.Text = string.Empty;
			this.tbCode.Text = defaultCode;

			this.LoadTypes(null);

			// The price boxes are cleared under _loadingPrices so their change handlers do not
			// recalculate retail or markup from half-reset values.
			this._loadingPrices = true;
			this.ntbMarkup.Text = "0";
			this.ntbCost.Text = string.Empty;
			this.ntbWholesale.Text = string.Empty;
			this.ntbRetail.Text = string.Empty;
			this._loadingPrices = false;

			this.ntbMainStock.Text = string.Empty;
			this.ntbMinStockLevel.Text = "5";
			this.ntbReduceStock.Text = "1";

			this.ShowOnSalesScreen.IsChecked = true;
			this.ShowOnSalesScreen.Used = true;
			this.trackStockCount.IsChecked = false;
			this.AskForQuantity.IsChecked = false;
			this.AskForPrice.IsChecked = false;

			this.BarcodeEmbedsPrices.IsChecked = false;
			this.MultipleTypes.IsChecked = false;
			this.ForceType.IsChecked = false;
			this.sRecommendations.IsChecked = false;
			this.CoReductionSource.IsChecked = false;
			this.EarnsLoyalty.IsChecked = true;

			this.KitchenPrinter.SelectedItem = this.KitchenPrinterDont;

			this.ntbEveryXFree.Text = string.Empty;

			this.cbCategory.SelectedIndex = 0;
			this.cbSellIn.SelectedIndex = 0;
			this.cbSupplier.SelectedIndex = 0;

			this.LoadAndSelectCategory(null, categories);
			this.LoadAndSelectSupplier(null, suppliers);
			this.LoadStoreCounts(null);

			this.ProductPicture.Visibility = Visibility.Collapsed;
			this.ProductNoPicture.Visibility = Visibility.Visible;

			this.UpdateucNoSalesScreen();

			this.Loading = false;

			// The dialog opens with the name box focused; after it returns, _result holds the
			// outcome set by okButton_Click or Cancel.
			VisualHelpers.ShowDialog(this, this.tbName, ref this._result, null, true, true, null, null);

			Product result = null;
			if (this._result.Value)
			{
				ProductCategory category = null;
				if (this.cbCategory.SelectedItem is CategoryComboBoxItem)
					category = (this.cbCategory.SelectedItem as CategoryComboBoxItem).Category;

				// Codes are cleaned by BuildSplitNewlineArray. For cbSellIn, index 0 means neither
				// kg nor litres, 1 means kg and 2 means litres.
				result = new Product
						{
							Code = this.BuildSplitNewlineArray(this.tbCode.Text),
							Name = this.tbName.Text,
							Description = this.tbDescription.Text,
							ShowOnSalesScreen = this.ShowOnSalesScreen.IsChecked,
							Price = this.ntbRetail.DecimalValue,
							CostPrice = this.ntbCost.DecimalValue,
							WholesalePrice = this.ntbWholesale.DecimalValue,
							TrackStockLevel = this.trackStockCount.IsChecked,
							AskForQuantity = this.AskForQuantity.IsChecked,
							AskForPrice = this.AskForPrice.IsChecked,
							Category = category,
							Deprecated = !this.AvailableForSale.IsChecked,
							RequiresId = this.RequiresId.IsChecked,
							NoLoyalty = !this.EarnsLoyalty.IsChecked,
							EveryXFree = string.IsNullOrEmpty(this.ntbEveryXFree.Text) ? null : (int?)this.ntbEveryXFree.IntValue,
							SellInKg = this.cbSellIn.SelectedIndex == 1,
							SellInL = this.cbSellIn.SelectedIndex == 2,
							Types = this.BuildTypesArray(),
							CoReductionSource = this.CoReductionSource.IsChecked,
							MultipleTypes = this.MultipleTypes.IsChecked,
							OptionsForced = this.ForceType.IsChecked,
							MinStockLevel = this.ntbMinStockLevel.DecimalValue,
							ReduceStockLevel = this.ntbReduceStock.DecimalValue,
							CoReduceBy = this._newCoReduceBy
						};
				this.SetKitchenPrinterSetting(result);
				
				result.SetStockLevels(this.GenerateStockCounts());
				result.Recommendations = this.sRecommendations.IsChecked;
				
				// An empty string comes from saving the recommendations overlay with no items, and
				// it is not stored.
				if (!string.IsNullOrEmpty(this._newSettingsData))
					result.SettingsData = this._newSettingsData;

				if (this.NewPicture)
					result.Picture = this.NewPicturePath;

				// The first two supplier items are fixed entries that LoadAndSelectSupplier keeps,
				// so only index 2 and above are Supplier objects; any other selection stores no
				// supplier.
				if (this.cbSupplier.SelectedIndex > 1)
					result.Supplier = this.cbSupplier.SelectedItem as Supplier;
				else
					result.Supplier = null;
			}

			if (this.ShowAgain)
				this.Visibility = Visibility.Visible;
			return result;
		}

		/// <summary>
		/// Maps the kitchen printer selection onto the product's three flags, clearing all three
		/// first so a previous combination does not persist. The two combined choices each set two
		/// flags; KitchenPrinterDont, or no match, leaves all three false.
		/// </summary>
		private void SetKitchenPrinterSetting(Product p)
		{
			p.KitchenOrder = false;
			p.KitchenPrintsOnReceiptPrinter = false;
			p.KitchenOrderAuxillary = false;
			if (this.KitchenPrinter.SelectedItem == this.KitchenPrinterNormal)
				p.KitchenOrder = true;
			else if (this.KitchenPrinter.SelectedItem == this.KitchenPrinterAuxillary)
				p.KitchenOrderAuxillary = true;
			else if (this.KitchenPrinter.SelectedItem == this.KitchenPrinterReceipt)
				p.KitchenPrintsOnReceiptPrinter = true;
			else if (this.KitchenPrinter.SelectedItem == this.KitchenPrinterNormalReceipt)
			{
				p.KitchenOrder = true;
				p.KitchenPrintsOnReceiptPrinter = true;
			}
			else if (this.KitchenPrinter.SelectedItem == this.KitchenPrinterNormalAuxillary)
			{
				p.KitchenOrder = true;
				p.KitchenOrderAuxillary = true;
			}
		}

		/// <summary>
		/// Inverse of SetKitchenPrinterSetting. The combined cases are tested first because a
		/// product with KitchenOrder and a second flag would otherwise match the plain KitchenOrder
		/// case; for example, KitchenOrder plus KitchenOrderAuxillary selects
		/// KitchenPrinterNormalAuxillary.
		/// </summary>
		private void LoadKitchenPrinterSetting(Product p)
		{
			if (p.KitchenOrder && p.KitchenOrderAuxillary)
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterNormalAuxillary;
			else if (p.KitchenOrder && p.KitchenPrintsOnReceiptPrinter)
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterNormalReceipt;
			else if (p.KitchenOrder)
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterNormal;
			else if (p.KitchenPrintsOnReceiptPrinter)
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterReceipt;
			else if (p.KitchenOrderAuxillary)
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterAuxillary;
			else
				this.KitchenPrinter.SelectedItem = this.KitchenPrinterDont;
	}

		/// <summary>
		/// Collects the per-store stock boxes built by LoadStoreCounts into a store-to-count map.
		/// Each container child is treated as a Grid; a row counts only when its first child is a
		/// store box. The main store takes its value from ntbMainStock unless a per-store row
		/// already supplied it.
		/// </summary>
		private Dictionary<Store, decimal> GenerateStockCounts()
		{
			Dictionary<Store, decimal> result = new Dictionary<Store, decimal>();
			foreach (Grid ugChild in this.ugStockLevelContainer.Children)
			{
				if (ugChild.Children[0] is StoreStockLevelTextBox)
				{
					StoreStockLevelTextBox ntb = ugChild.Children[0] as StoreStockLevelTextBox;
					result.Add(ntb.Store, ntb.DecimalValue);
				}
			}
			if (result.ContainsKey(Store.MainStore) == false)
				result.Add(Store.MainStore, this.ntbMainStock.DecimalValue);
			return result;
		}

		/// <summary>
		/// Refills the category combo below its first two fixed items, sorted by name, and selects
		/// the item whose category equals the product's. With a null product or no match, index 0
		/// stays selected.
		/// </summary>
		private void LoadAndSelectCategory(Product p, List<ProductCategory> categories)
		{
			this.cbCategory.SelectedIndex = 0;
			//Remove previously loaded categories
			while (this.cbCategory.Items.Count > 2)
				this.cbCategory.Items.RemoveAt(2);

			foreach (ProductCategory ctg in categories.OrderBy(c => c.Name))
			{
				this.cbCategory.Items.Add(new CategoryComboBoxItem(ctg));
				if (p != null && p.Category == ctg)
					this.cbCategory.SelectedIndex = this.cbCategory.Items.Count - 1;
			}
		}

		/// <summary>
		/// Rebuilds one stock row for each store except the main store, which uses ntbMainStock.
		/// Stores with stored counts come first. Then each store in BusinessProfile.Stores without
		/// a count gets a row at zero, so a store that already has a stored count is not added
		/// twice.
		/// </summary>
		private void LoadStoreCounts(Product product)
		{
			// Child 0 is kept; only rows added by earlier calls are removed.
			while (this.ugStockLevelContainer.Children.Count > 1)
				this.ugStockLevelContainer.Children.RemoveAt(1);

			Dictionary<Store, decimal> counts = new Dictionary<Store, decimal>();
			if (product != null)
				counts = product.GetStockLevels();

			int i = 0;
			foreach (KeyValuePair<Store, decimal> p in counts)
				if (p.Key != Store.MainStore)
				{
					// The shared counter alternates margins across both loops: rows 0, 2 and 4 get
					// a left gap, and rows 1, 3 and 5 get a right gap.
					Grid g = new Grid {Margin = i++ % 2 == 1 ? new Thickness(0, 0, 3, 6) : new Thickness(3, 0, 0, 6)};

					StoreStockLevelTextBox ntbMain = new StoreStockLevelTextBox(this.ntbMainStock, p.Key, p.Value);
					g.Children.Add(ntbMain);
					g.Children.Add(this.GenerateAddStockButton(ntbMain));
					this.ugStockLevelContainer.Children.Add(g);
				}
			foreach (Store s in BusinessProfile.Stores)
			{
				if (!counts.ContainsKey(s) && s != Store.MainStore)
				{
					Grid g = new Grid { Margin = i++ % 2 == 1 ? new Thickness(0, 0, 3, 6) : new Thickness(3, 0, 0, 6) };

					StoreStockLevelTextBox ntbMain = new StoreStockLevelTextBox(this.ntbMainStock, s, 0.0m);
					g.Children.Add(ntbMain);
					g.Children.Add(this.GenerateAddStockButton(ntbMain));
					this.ugStockLevelContainer.Children.Add(g);
				}
			}

			// With no product, or no main-store count, the box is left empty, which the bulk edit
			// treats as leaving stock unchanged.
			this.ntbMainStock.Text = counts.ContainsKey(Store.MainStore) ? counts[Store.MainStore].ToString() : string.Empty;
		}

		/// <summary>
		/// Builds a copy of IncreaseStockButton, including a new Path carrying its icon geometry,
		/// because a WPF element can have only one parent. Tag holds the target box that
		/// ShowStockIncreateButton_Click opens the calculator for.
		/// </summary>
		private Button GenerateAddStockButton(NumericTextBox ntb)
		{
			var b = new Button
			{
				Tag = ntb,
				Style = this.IncreaseStockButton.Style,
				Width = this.IncreaseStockButton.Width,
				Height = this.IncreaseStockButton.Height,
				Margin = this.IncreaseStockButton.Margin,
				HorizontalAlignment = this.IncreaseStockButton.HorizontalAlignment,
				Content = new Path
				{
					Data = (this.IncreaseStockButton.Content as Path).Data,
					Margin = (this.IncreaseStockButton.Content as Path).Margin,
					Fill = (this.IncreaseStockButton.Content as Path).Fill,
					Stretch = (this.IncreaseStockButton.Content as Path).Stretch,
					Width = (this.IncreaseStockButton.Content as Path).Width,
					Height = (this.IncreaseStockButton.Content as Path).Height
				}
			};
			b.Click += this.ShowStockIncreateButton_Click;
			return b;
		}

		/// <summary>
		/// Normalises multi-line code text. It splits on CRLF, drops empty lines, skips a line when
		/// the accumulated text already contains that line followed by CRLF, and trims the final
		/// CRLF. For "A\r\n\r\nB\r\nA" the result is "A\r\nB"; empty input gives an empty string.
		/// </summary>
		private string BuildSplitNewlineArray(string text)
		{
			string[] codes = Regex.Split(text, "\r\n");
			string finalCodes = string.Empty;
			foreach (string s in codes)
				if (!string.IsNullOrEmpty(s))
					if (!finalCodes.Contains(s + "\r\n"))
						finalCodes += s + "\r\n";

			if (finalCodes.Length > 0)
				finalCodes = finalCodes.Substring(0, finalCodes.Length - 2);

			return finalCodes;
		}

		/// <summary>
		/// Refills the supplier combo below its two fixed items and selects the supplier whose ID
		/// matches the product's; otherwise index 0 stays selected.
		/// </summary>
		private void LoadAndSelectSupplier(Product p, List<Supplier> suppliers)
		{
			while (this.cbSupplier.Items.Count > 2)
				this.cbSupplier.Items.RemoveAt(2);
			this.cbSupplier.SelectedIndex = 0;

			foreach (var s in suppliers)
			{
				this.cbSupplier.Items.Add(s);

				if (p != null && p.Supplier != null)
				{
					if (p.Supplier.ID == s.ID)
						this.cbSupplier.SelectedItem = s;
				}
			}
		}

		/// <summary>
		/// Bulk edit: every control starts blank and each checkbox's Used flag is cleared. After
		/// OK, a field is written to all products only when text was entered, its Used flag is set,
		/// or its combo has a selection. Returns true when any field other than recommendations or
		/// a cleared category was applied, and false on cancel. tbCode and the picture button are
		/// disabled while the dialog is open.
		/// </summary>
		internal bool ShowEditDialog(List<Product> editProducts, List<ProductCategory> existingCategories, List<Product> existingProducts, List<Supplier> suppliers)
		{
			this._currentProducts = editProducts;
			this._existingProducts = existingProducts;
			this._currentProduct = null;
			this.tcMain.SelectedIndex = 0;
			this._btnCancel.Content = "Update Product";
			this._btnOk.Content = "Save";
			this._btnOk.Tag = Application.Current.Resources["Save"];
			this.tbTax.Text = "" + BusinessProfile.Tax + "% Tax";

			this._newSettingsData = null;
			this._newCoReduceBy = null;
			this.ShowAgain = false;
			this.Loading = true;
			this.NewPicture = false;
			this.NewPicturePath = string.Empty;
			this.DeletePicture = false;

			this.StaffMode = false;
			this.ArrangeProduct = false;

			this._loadingPrices = true;
			this.ntbMarkup.Text = string.Empty;
			this.ntbRetail.Text = string.Empty;
			this.ntbCost.Text = string.Empty;
			this.ntbWholesale.Text = string.Empty;
			this._loadingPrices = false;

			this.ntbMainStock.Text = string.Empty;
			this.ntbMinStockLevel.Text = string.Empty;

			this.tbCode.Text = string.Empty;
			this.tbCode.IsEnabled = false;
			this.tbName.Text = string.Empty;
			this.tbDescription.Text = string.Empty;

			this.LoadTypes(null);

			this.ShowOnSalesScreen.IsChecked = false;
			this.ShowOnSalesScreen.Used = false;
			this.BarcodeEmbedsPrices.IsChecked = false;
			this.BarcodeEmbedsPrices.Used = false;
			this.MultipleTypes.IsChecked = false;
			this.MultipleTypes.Used = false;
			this.ForceType.IsChecked = false;
			this.ForceType.Used = false;
			this.trackStockCount.IsChecked = false;
			this.trackStockCount.Used = false;
			// Index -1 means no choice, so the kitchen printer flags are left alone unless the
			// user picks an entry.
			this.KitchenPrinter.SelectedIndex = -1;
			this.AskForQuantity.IsChecked = false;
			this.AskForQuantity.Used = false;
			this.AskForPrice.IsChecked = false;
			this.AskForPrice.Used = false;
			this.AvailableForSale.IsChecked = true;
			this.AvailableForSale.Used = false;
			this.CoReductionSource.IsChecked = false;
			this.CoReductionSource.Used = false;
			this.sRecommendations.IsChecked = false;
			this.sRecommendations.Used = false;
			this.RequiresId.IsChecked = false;
			this.RequiresId.Used = false;
			this.EarnsLoyalty.IsChecked = true;
			this.EarnsLoyalty.Used = false;

			this.LoadAndSelectCategory(null, existingCategories);
			this.LoadAndSelectSupplier(null, suppliers);
			this.LoadStoreCounts(null);

			// These are set to -1 after the loaders, which leave index 0 selected, so an untouched
			// combo does not change any product.
			this.cbSellIn.SelectedIndex = -1;
			this.cbSupplier.SelectedIndex = -1;
			this.cbCategory.SelectedIndex = -1;

			this.ntbEveryXFree.Text = string.Empty;
			this.ntbReduceStock.Text = string.Empty;

			this.ProductPicture.Visibility = Visibility.Collapsed;
			this.ProductNoPicture.Visibility = Visibility.Visible;
			this.btnPicture.IsEnabled = false;
			this.UpdateucNoSalesScreen();

			VisualHelpers.ShowDialog(this, this.tbName, ref this._result, null, true, true, null, null);
			// Re-enabled here because the add and single-edit dialogs do not set IsEnabled on
			// these controls themselves.
			this.tbCode.IsEnabled = true;
			this.btnPicture.IsEnabled = true;

			if (this._result.Value == false)
				return false;
			else
			{
				bool productEdit = false;
				if (string.IsNullOrEmpty(this.ntbRetail.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.Price = this.ntbRetail.DecimalValue;
				}

				if (this._newCoReduceBy != null)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.CoReduceBy = this._newCoReduceBy;
				}

				if (string.IsNullOrEmpty(this.ntbCost.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.CostPrice = this.ntbCost.DecimalValue;
				}

				if (string.IsNullOrEmpty(this.ntbWholesale.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.WholesalePrice = this.ntbWholesale.DecimalValue;
				}

				// Applies recommendation data only if the overlay was saved; null keeps each
				// product's stored list. This branch does not set productEdit.
				if (this.sRecommendations.Used)
				{
					foreach (Product p in editProducts)
					{
						if (this._newSettingsData != null)
							p.SettingsData = this._newSettingsData;
						p.Recommendations = this.sRecommendations.IsChecked;
					}
				}

				if (string.IsNullOrEmpty(this.ntbEveryXFree.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.EveryXFree = string.IsNullOrEmpty(this.ntbEveryXFree.Text) ? null : (int?)this.ntbEveryXFree.IntValue;
				}

				// GenerateStockCounts runs once per product, so each product gets its own
				// dictionary. ValidateProductData fills a blank main stock with 0 when tracking is
				// ticked, which makes this branch run.
				if (string.IsNullOrEmpty(this.ntbMainStock.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.SetStockLevels(this.GenerateStockCounts());
				}

				if (string.IsNullOrEmpty(this.tbName.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.Name = this.tbName.Text.Trim();
				}

				if (string.IsNullOrEmpty(this.tbDescription.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.Description = this.tbDescription.Text.Trim();
				}

				// An untouched form yields an empty string: LoadTypes(null) creates one group with
				// an empty title and option, and BuildTypesArray trims the lone separator it
				// appends, so types stay unchanged.
				if (string.IsNullOrEmpty(this.BuildTypesArray()) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.Types = this.BuildTypesArray();
				}

				if (string.IsNullOrEmpty(this.ntbReduceStock.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.ReduceStockLevel = this.ntbReduceStock.DecimalValue;
				}

				if (string.IsNullOrEmpty(this.ntbMinStockLevel.Text) == false)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.MinStockLevel = this.ntbMinStockLevel.DecimalValue;
				}

				if (this.ShowOnSalesScreen.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.ShowOnSalesScreen = this.ShowOnSalesScreen.IsChecked;
				}

				if (this.trackStockCount.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.TrackStockLevel = this.trackStockCount.IsChecked;
				}

				if (this.AskForQuantity.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.AskForQuantity = this.AskForQuantity.IsChecked;
				}

				if (this.AskForPrice.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.AskForPrice = this.AskForPrice.IsChecked;
				}

				if (this.AvailableForSale.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.Deprecated = !this.AvailableForSale.IsChecked;
				}

				if (this.RequiresId.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.RequiresId = this.RequiresId.IsChecked;
				}

				if (this.EarnsLoyalty.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.NoLoyalty = !this.EarnsLoyalty.IsChecked;
				}

				if (this.KitchenPrinter.SelectedIndex != -1)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						this.SetKitchenPrinterSetting(p);
				}

				if (this.CoReductionSource.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.CoReductionSource = this.CoReductionSource.IsChecked;
				}

				if (this.MultipleTypes.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.MultipleTypes = this.MultipleTypes.IsChecked;
				}

				if (this.ForceType.Used)
				{
					productEdit = true;
					foreach (Product p in editProducts)
						p.OptionsForced = this.ForceType.IsChecked;
				}

				// Index 0 or 1 picks one of the two fixed supplier entries and clears the
				// supplier; index 2 or above assigns that Supplier.
				if (this.cbSupplier.SelectedIndex > -1)
				{
					productEdit = true;
					if (this.cbSupplier.SelectedIndex > 1)
					{
						foreach (Product p in editProducts)
							p.Supplier = this.cbSupplier.SelectedItem as Supplier;
					}
					else
					{
						foreach (Product p in editProducts)
							p.Supplier = null;
					}
				}

				// After SellInKg and SellInL are set on every product, bindings on CountUi are
				// notified so they refresh.
				if (this.cbSellIn.SelectedIndex > -1)
				{
					productEdit = true;

					foreach (Product p in editProducts)
						p.SellInKg = this.cbSellIn.SelectedIndex == 1;
					foreach (Product p in editProducts)
						p.SellInL = this.cbSellIn.SelectedIndex == 2;
					foreach (Product p in editProducts)
						p.OnPropertyChanged("CountUi");
				}

				// Selecting a non-category item clears every product's category but does not count
				// as an edit in the return value.
				if (this.cbCategory.SelectedIndex > -1)
				{
					if (this.cbCategory.SelectedItem is CategoryComboBoxItem)
					{
						productEdit = true;
						foreach (Product p in editProducts)
							p.Category = (this.cbCategory.SelectedItem as CategoryComboBoxItem).Category;
					}
					else
						foreach (Product p in editProducts)
							p.Category = null;
				}
				return productEdit;
			}
		}

		/// <summary>
		/// Single edit: fills the form from the product, shows the dialog, and on OK writes every
		/// field back into the same instance, so the caller's object changes in place. Returns true
		/// only when the dialog ended with a validated OK.
		/// </summary>
		internal bool ShowEditDialog(Product product, List<Product> existingProducts, List<ProductCategory> productCategories, List<Supplier> suppliers)
		{
			this._currentProduct = product;
			this._currentProducts = null;
			this._existingProducts = existingProducts;
			this._newSettingsData = null;
			this._newCoReduceBy = null;
			this.tcMain.SelectedIndex = 0;
			this._btnCancel.Content = "Update Product";
			this._btnOk.Content = "Save";
			this._btnOk.Tag = Application.Current.Resources["Save"];
			this.tbTax.Text = "" + BusinessProfile.Tax + "% Tax";

			this.ShowAgain = false;
			this.Loading = true;
			this.NewPicture = false;
			this.NewPicturePath = string.Empty;
			this.DeletePicture = false;

			this.StaffMode = false;
			this.ArrangeProduct = false;

			// Prices are filled under _loadingPrices; the explicit CalculateMarkup call below then
			// sets the markup from the final retail and cost values.
			this._loadingPrices = true;
			this.ntbMarkup.Text = string.Empty;
			this.ntbRetail.DecimalValue = product.Price;
			this.ntbCost.DecimalValue = product.CostPrice;
			this.ntbWholesale.DecimalValue = product.WholesalePrice;
			this._loadingPrices = false;

			this.CalculateMarkup();

			this.ntbMinStockLevel.DecimalValue = product.MinStockLevel;

			this.ntbEveryXFree.Text = product.EveryXFree == null ? string.Empty : product.EveryXFree.ToString();
			this.ntbReduceStock.DecimalValue = product.ReduceStockLevel;

			this.tbCode.Text = product.Code;
			this.tbName.Text = product.Name;
			this.tbDescription.Text = product.Description;

			this.LoadTypes(product.TypeArray);

			this.ShowOnSalesScreen.IsChecked = product.ShowOnSalesScreen;
			this.trackStockCount.IsChecked = product.TrackStockLevel;
			this.AskForQuantity.IsChecked = product.AskForQuantity;
			this.AskForPrice.IsChecked = product.AskForPrice;
			this.AvailableForSale.IsChecked = !product.Deprecated;
			this.RequiresId.IsChecked = product.RequiresId;
			this.EarnsLoyalty.IsChecked = !product.NoLoyalty;
			this.MultipleTypes.IsChecked = product.MultipleTypes;
			this.ForceType.IsChecked = product.OptionsForced;
			this.sRecommendations.IsChecked = product.Recommendations;
			this.CoReductionSource.IsChecked = product.CoReductionSource;

			this.LoadKitchenPrinterSetting(product);

			this.cbSupplier.SelectedIndex = 0;

			if (product.SellInKg)
				this.cbSellIn.SelectedIndex = 1;
			else if (product.SellInL)
				this.cbSellIn.SelectedIndex = 2;
			else
				this.cbSellIn.SelectedIndex = 0;

			this.LoadAndSelectCategory(product, productCategories);
			this.LoadAndSelectSupplier(product, suppliers);
			this.LoadStoreCounts(product);			
			// If setting ImageUrl throws, the placeholder is shown instead and the dialog still
			// opens.
			if (string.IsNullOrEmpty(product.Picture) == false)
			{
				try
				{
					this.ProductPicture.Visibility = Visibility.Visible;
					this.ProductNoPicture.Visibility = Visibility.Collapsed;
					this.ProductPicture.ImageUrl = product.Picture;
				}
				catch
				{
					this.ProductPicture.Visibility = Visibility.Collapsed;
					this.ProductNoPicture.Visibility = Visibility.Visible;
				}
			}
			else
			{
				this.ProductPicture.Visibility = Visibility.Collapsed;
				this.ProductNoPicture.Visibility = Visibility.Visible;
			}

			this.UpdateucNoSalesScreen();

			this.Loading = false;
			VisualHelpers.ShowDialog(this, this.tbName, ref this._result, null, true, true, null, null);

			if (this._result.Value)
			{
				// Modify things based on result
				ProductCategory category = null;
				if (this.cbCategory.SelectedItem is CategoryComboBoxItem)
					category = (this.cbCategory.SelectedItem as CategoryComboBoxItem).Category;

				// A blank box stores null, meaning no every-X-free offer.
				product.EveryXFree = string.IsNullOrEmpty(this.ntbEveryXFree.Text) ? null : (int?)this.ntbEveryXFree.IntValue;

				product.Code = this.BuildSplitNewlineArray(this.tbCode.Text);
				product.Name = this.tbName.Text;
				product.Description = this.tbDescription.Text;
				product.ShowOnSalesScreen = this.ShowOnSalesScreen.IsChecked;
				product.Price = this.ntbRetail.DecimalValue;
				product.CostPrice = this.ntbCost.DecimalValue;
				product.WholesalePrice = this.ntbWholesale.DecimalValue;
				product.TrackStockLevel = this.trackStockCount.IsChecked;
				product.Category = category;
				product.AskForQuantity = this.AskForQuantity.IsChecked;
				product.MultipleTypes = this.MultipleTypes.IsChecked;
				product.OptionsForced = this.ForceType.IsChecked;
				product.AskForPrice = this.AskForPrice.IsChecked;
				product.Deprecated = !this.AvailableForSale.IsChecked;
				product.RequiresId = this.RequiresId.IsChecked;
				product.NoLoyalty = !this.EarnsLoyalty.IsChecked;
				product.SellInKg = this.cbSellIn.SelectedIndex == 1;
				product.SellInL = this.cbSellIn.SelectedIndex == 2;
				product.Types = this.BuildTypesArray();
				product.MinStockLevel = this.ntbMinStockLevel.DecimalValue;
				product.ReduceStockLevel = this.ntbReduceStock.DecimalValue;
				product.CoReductionSource = this.CoReductionSource.IsChecked;

				this.SetKitchenPrinterSetting(product);

				// Null keeps the stored co-reduction; an empty string from saving an empty overlay
				// clears it.
				if (this._newCoReduceBy != null)
					product.CoReduceBy = this._newCoReduceBy;

				product.Recommendations = this.sRecommendations.IsChecked;

				// Unlike bulk edit, an empty staged value is ignored here, so the stored settings
				// data stays.
				if (!string.IsNullOrEmpty(this._newSettingsData))
					product.SettingsData = this._newSettingsData;
				
				product.SetStockLevels(this.GenerateStockCounts());
				product.OnPropertyChanged("CountUi");

				if (this.cbSupplier.SelectedIndex > 1)
					product.Supplier = this.cbSupplier.SelectedItem as Supplier;
				else
					product.Supplier = null;

				// Both checks run in order. If the user chose a picture and later chose no
				// picture, both flags are set and the picture ends up cleared.
				if (this.NewPicture)
					product.Picture = this.NewPicturePath;
				if (this.DeletePicture)
					product.Picture = string.Empty;
			}
			return this._result.HasValue && this._result.Value;
		}

		/// <summary>
		/// Returns false after informing the user when the form cannot be saved. ignoreItem is left
		/// out of the code uniqueness scan so a product does not clash with itself. The code check
		/// runs only while tbCode is enabled, which the bulk edit turns off.
		/// </summary>
		private bool ValidateProductData(Product ignoreItem)
		{
			if (this.tbCode.IsEnabled && string.IsNullOrEmpty(this.tbCode.Text) == false)
			{
				string[] siteArray = Regex.Split(this.tbCode.Text, "\r\n");
				string userNameExists = string.Empty;

				foreach (string str in siteArray)
					if (string.IsNullOrEmpty(str) == false)
						userNameExists += str + "\r\n";

				// Each non-empty code line is tested against every other product through HasCode;
				// the first clash shows the other product's code, name and ID and stops
				// validation.
				foreach (string str in siteArray)
					if (string.IsNullOrEmpty(str) == false)
						foreach (Product p in this._existingProducts)
							if (p != ignoreItem)
								if (p.HasCode(str))
								{
									MessageBox2.Show("Codes must be unique for each item.\r\n\r\nOther item with code '" + p.Code + "': " + p.Name + " (" + p.ID + ")");
									return false;
								}
			}


			// A name is required except in bulk edit, where a blank name means keep the existing
			// names.
			if (this.tbName.Text.Length == 0 && this._currentProducts == null)
			{
				ErrorMessageBox.Show("You must enter a name for this item.");
				this.tcMain.SelectedIndex = 0;
				this.tbName.Focus();
				this.tbName.SelectAll();
				return false;
			}
			// In bulk edit, a blank main stock becomes 0 when stock tracking is ticked, so the
			// stock-level branch of the bulk save runs.
			if (this.trackStockCount.IsChecked.Equals(true))
			{
				if (string.IsNullOrEmpty(this.ntbMainStock.Text) && this._currentProducts != null)
				{
					this.ntbMainStock.Text = "0";
				}
			}

			// Together, the two tests show the low-price prompt only when fewer than two products
			// are being edited, and a ticked BarcodeEmbedsPrices skips it. A Yes answer focuses
			// the retail box and blocks the save; any other answer lets validation continue.
			if (this._currentProducts == null || this._currentProducts.Count <= 1 || string.IsNullOrEmpty(this.ntbRetail.Text) == false)
			{
				if ((this._currentProducts == null ? 1 : this._currentProducts.Count) < 2)
				if (this.ntbRetail.DecimalValue <= 0 && this.BarcodeEmbedsPrices.IsChecked == false)
				{
					// Confirm that the user wants to allow free
					if (MessageBox2.Show("Low Retail Price", "The retail price for this product is " + Finance.Format(this.ntbRetail.DecimalValue) + ", are you sure you want to use this price?", MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Change Retail Price", "Sell For " + Finance.Format(this.ntbRetail.DecimalValue)) == MessageBoxResult.Yes)
					{
						this.ntbRetail.Focus();
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Sets _result only when validation passes; a failed check leaves _result unchanged.
		/// </summary>
		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowAgain = false;

			if (this.ValidateProductData(this._currentProduct))
				this._result = true;
		}

		private void cancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowAgain = false;
			this.Cancel();
		}

		/// <summary>
		/// Enter in the name box moves focus to the code box.
		/// </summary>
		private void tbName_EnterPressed(object sender, EventArgs e)
		{
			this.tbCode.Focus();
		}

		private void ProductPrice_EnterPressed(object sender, EventArgs e)
		{
			TouchKeyboard.Focus(this.ntbWholesale);
		}

		private void inventoryDescription_EnterPressed(object sender, EventArgs e)
		{}

		private void productStockLevel_EnterPressed(object sender, EventArgs e)
		{}

		/// <summary>
		/// Runs the picture selector, starting with no current picture when adding and with the
		/// product's stored path when editing. NoPicture marks the picture for deletion only in
		/// edit mode; in both modes the preview then shows the placeholder because the path is
		/// empty.
		/// </summary>
		private void ImageButton_Click(object sender, RoutedEventArgs e)
		{
			// Reset so the preview below reflects only this selection. Cancel restores the earlier
			// path and returns before the preview.
			string previousPicturePath = this.NewPicturePath;
			this.NewPicturePath = string.Empty;
			try
			{
				if (this._currentProduct == null)
				{
					var sr = this.PictureSelector.ShowDialog(this.tbName.Text, string.Empty);
					if (sr == SelectPicture.SelectPictureResult.Ok)
					{
						this.NewPicturePath = this.PictureSelector.PicturePath;
						this.NewPicture = true;
					}
					else if (sr == SelectPicture.SelectPictureResult.Cancel)
					{
						this.NewPicturePath = previousPicturePath;
						return;
					}
				}
				else
				{
					SelectPicture.SelectPictureResult sr =
						this.PictureSelector.ShowDialog(this.tbName.Text, this._currentProduct.Picture);
					if (sr == SelectPicture.SelectPictureResult.Ok)
					{
						this.NewPicturePath = this.PictureSelector.PicturePath;
						this.NewPicture = true;
						this.DeletePicture = false;
					}
					else if (sr == SelectPicture.SelectPictureResult.NoPicture)
						this.DeletePicture = true;
					else if (sr == SelectPicture.SelectPictureResult.Cancel)
					{
						this.NewPicturePath = previousPicturePath;
						return;
					}
				}
			}
			catch
			{
				// A failure in the selector hides it and falls through to the preview with
				// whatever path was set before the failure.
				this.PictureSelector.Visibility = Visibility.Collapsed;
			}

			if (string.IsNullOrEmpty(this.NewPicturePath) == false)
			{
				try
				{
					this.ProductPicture.Visibility = Visibility.Visible;
					this.ProductNoPicture.Visibility = Visibility.Collapsed;

					// IgnoreImageCache makes WPF decode the file again instead of reusing a cached
					// image for the same URI, so a replaced file at the same path shows its new
					// content.
					var bi = new BitmapImage();
					bi.BeginInit();
					bi.CacheOption = BitmapCacheOption.None;
					bi.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
					bi.UriSource = FileHelpers.GetImageUri(this.NewPicturePath);
					bi.EndInit();

					this.ProductPicture.Source = bi;
				}
				catch
				{
					this.ProductPicture.Visibility = Visibility.Collapsed;
					this.ProductNoPicture.Visibility = Visibility.Visible;
				}
			}
			else
			{
				this.ProductPicture.Visibility = Visibility.Collapsed;
				this.ProductNoPicture.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// Marks the dialog as cancelled; cancelButton_Click calls this.
		/// </summary>
		internal void Cancel()
		{
			this._result = false;
		}

		/// <summary>
		/// A code is generated only when the box holds no codes or its entire text is selected, so
		/// a fully selected code can be replaced. Random codes are drawn until none of the existing
		/// products reports having it through HasCode.
		/// </summary>
		private void GenerateRandomBarcodeButton_Click(object sender, RoutedEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.BuildSplitNewlineArray(this.tbCode.Text)) && this.tbCode.SelectionLength < this.tbCode.Text.Length)
			{
				ErrorMessageBox.Show("There is already a barcode for this product.");
				this.tbCode.Focus();
				this.tbCode.SelectAll();
			}
			else
			{
				bool unused;
				string newCode;
				do
				{
					newCode = GenerateRandomBarcode();
					unused = true;
					foreach (Product p in this._existingProducts)
					{
						if (p.HasCode(newCode))
						{
							unused = false;
						}
					}
				}
				while (!unused);

				this.tbCode.Text = newCode;
				this.tbCode.Focus();
				this.tbCode.SelectAll();
			}
		}

		/// <summary>
		/// Shared by all instances and seeded from the seconds part of the clock when the type is
		/// initialised.
		/// </summary>
		private static readonly Random Rand = new Random(DateTime.Now.Second);
		/// <summary>
		/// Builds a ten-character code by appending one random single digit per step as text.
		/// </summary>
		private static string GenerateRandomBarcode()
		{
			string result = string.Empty;
			for (int i = 0; i < 10; i++)
			{
				result += Rand.Next(0, 9);
			}
			return result;
		}
		
		/// <summary>
		/// The button is hidden once the box holds more than one line. The null check covers
		/// TextChanged firing while InitializeComponent is still assigning fields.
		/// </summary>
		private void tbCode_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.GenerateRandomBarcodeButton == null)
				return;
			this.GenerateRandomBarcodeButton.Visibility = VisualHelpers.BoolToVisible(!this.tbCode.Text.Contains("\n"));
		}

		/// <summary>
		/// Keeps the new-stock box equal to current plus increase while the calculator is open; for
		/// example, current 12 and increase 5 show 17. The null checks cover events raised during
		/// InitializeComponent.
		/// </summary>
		private void ntbCurrentStock_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.AddStockCalculator != null && this.AddStockCalculator.Visibility == Visibility.Visible && this.ntbCurrentStock != null && this.ntbStockIncrease != null && this.ntbNewStock != null)
				this.ntbNewStock.DecimalValue = this.ntbCurrentStock.DecimalValue + this.ntbStockIncrease.DecimalValue;
		}

		/// <summary>
		/// Writes the computed total back into the box that opened the calculator;
		/// ShowStockIncreateButton_Click must have run first to set _currentEditStock.
		/// </summary>
		private void SaveStockIncreaseButton_Click(object sender, RoutedEventArgs e)
		{
			this._currentEditStock.DecimalValue = this.ntbNewStock.DecimalValue;

			this.AddStockCalculator.Visibility = Visibility.Collapsed;
			this._currentEditStock.Focus();
		}

		private void ntbStockIncrease_EnterPressed(object sender, EventArgs e)
		{
			this.SaveStockIncreaseButton_Click(sender, null);
		}

		private void CancelStockIncreaseButton_Click(object sender, RoutedEventArgs e)
		{
			this.AddStockCalculator.Visibility = Visibility.Collapsed;
			this._currentEditStock.Focus();
		}

		/// <summary>
		/// Opens the add-stock calculator for the box held in the button's Tag, starting with an
		/// increase of 0 so that new stock equals current stock.
		/// </summary>
		private void ShowStockIncreateButton_Click(object sender, RoutedEventArgs e)
		{
			NumericTextBox ntb = (sender as Button).Tag as NumericTextBox;
			this._currentEditStock = ntb;

			this.ntbCurrentStock.DecimalValue = this._currentEditStock.DecimalValue;
			this.ntbNewStock.DecimalValue = this._currentEditStock.DecimalValue;
			this.ntbStockIncrease.DecimalValue = 0;

			this.ntbStockIncrease.SelectAll();
			this.ntbCurrentStock.SelectAll();

			this.AddStockCalculator.Visibility = Visibility.Visible;
			this.ntbStockIncrease.Focus();
		}

		/// <summary>
		/// Fills the current-recommendations list from staged data if the overlay was saved earlier
		/// in this dialog, and otherwise from the edited product's stored data. Only text starting
		/// with "r=" is parsed. Each comma-separated ID is compared as a string against existing
		/// product IDs, and IDs with no match are dropped.
		/// </summary>
		private void btnRecommendations_Click(object sender, RoutedEventArgs e)
		{
			this.lvRecommendationSearch.Items.Clear();
			this.lvCurrentRecommendations.Items.Clear();
			this.sbRecommendationSearch.Text = string.Empty;

			if (!string.IsNullOrEmpty(this._newSettingsData))
			{
				if (this._newSettingsData.StartsWith("r="))
				{
					foreach (string s in this._newSettingsData.Substring(2).Split(','))
					{
						foreach (Product p in this._existingProducts)
						{
							if (p.ID.ToString() == s)
								this.lvCurrentRecommendations.Items.Add(p);
						}
					}
				}
			}
			else if (this._currentProduct != null)
			{
				if (!string.IsNullOrEmpty(this._currentProduct.SettingsData))
				{
					if (this._currentProduct.SettingsData.StartsWith("r="))
					{
						foreach (string s in this._currentProduct.SettingsData.Substring(2).Split(','))
						{
							foreach (Product p in this._existingProducts)
							{
								if (p.ID.ToString() == s)
									this.lvCurrentRecommendations.Items.Add(p);
							}
						}
					}
				}
			}
			this.RecommendationsManager.Visibility = Visibility.Visible;
			this.sbRecommendationSearch.Focus();
		}

		/// <summary>
		/// Serialises the list as "r=" plus comma-separated IDs; items 4 and 9 give "r=4,9". An
		/// empty list leaves an empty string with no prefix; add and single edit ignore it, while
		/// bulk edit stores it.
		/// </summary>
		private void btnSaveRecommendations_Click(object sender, RoutedEventArgs e)
		{
			this._newSettingsData = string.Empty;
			foreach (Product p in this.lvCurrentRecommendations.Items)
				this._newSettingsData += p.ID + ",";

			if (this._newSettingsData.EndsWith(","))
			{
				this._newSettingsData = this._newSettingsData.Substring(0, this._newSettingsData.Length - 1);
				this._newSettingsData = "r=" + this._newSettingsData;
			}

			this.RecommendationsManager.Visibility = Visibility.Collapsed;
			this.lvRecommendationSearch.Items.Clear();
			this.sbRecommendationSearch.Text = string.Empty;
		}

		/// <summary>
		/// Adds only selected search results that are not already in the list, so each product
		/// appears once.
		/// </summary>
		private void btnAddRecommendation_Click(object sender, RoutedEventArgs e)
		{
			foreach (Product p in this.lvRecommendationSearch.SelectedItems)
			{
				if (!this.lvCurrentRecommendations.Items.Contains(p))
				{
					this.lvCurrentRecommendations.Items.Add(p);
				}
			}
		}

		/// <summary>
		/// The selection is copied first because removing items changes SelectedItems while it is
		/// being enumerated.
		/// </summary>
		private void btnDeleteRecommendation_Click(object sender, RoutedEventArgs e)
		{
			List<Product> selected = new List<Product>();
			foreach (Product p in this.lvCurrentRecommendations.SelectedItems)
				selected.Add(p);

			foreach (var p in selected)
				this.lvCurrentRecommendations.Items.Remove(p);
		}

		/// <summary>
		/// Shows up to ten sellable products matching the text, best sellers first; blank text
		/// leaves the list empty.
		/// </summary>
		private void sbRecommendationSearch_SearchTextChanged(object sender, EventArgs e)
		{
			this.lvRecommendationSearch.Items.Clear();

			if (string.IsNullOrEmpty(this.sbRecommendationSearch.Text))
				return;

			var results = this._existingProducts.Where(p => p.IsSellableSearchMathch(this.sbRecommendationSearch.Text)).OrderByDescending(p => p.Sold).Take(10);
			foreach (var p in results)
			{
				this.lvRecommendationSearch.Items.Add(p);
			}
		}

		/// <summary>
		/// Opens the co-reduction overlay with five rows, filled from staged data or, failing that,
		/// the product's stored CoReduceBy; entries beyond the fifth are not shown. Each row's
		/// autocomplete offers every existing product name except the current one. Row controls are
		/// found by name, with suffixes 1 to 5.
		/// </summary>
		private void btnCoReductions_Click(object sender, RoutedEventArgs e)
		{
			string newCoReduceBy = string.Empty;

			string[] names = new List<string>(this._existingProducts.Select(p => p.Name)).Where(n => n != this.tbName.Text).ToArray();

			if (!string.IsNullOrEmpty(this._newCoReduceBy))
				newCoReduceBy = this._newCoReduceBy;
			else if (this._currentProduct != null)
				newCoReduceBy = this._currentProduct.CoReduceBy;

			if (newCoReduceBy == null)
				newCoReduceBy = string.Empty;
			// For example, "12=2;30=0.5" fills rows 1 and 2, and the remaining rows are cleared.
			string[] pieces = newCoReduceBy.Split(';');

			for (int i = 0; i < 5; i++)
			{
				if (pieces.Length > i)
					this.SetCoPart(i, pieces[i]);
				else
					this.SetCoPart(i, string.Empty);

				(this.FindName("tbCoReduceCode" + (i + 1)) as TouchTextBox).AutoComplete = names;
			}

			this.CoReductionManager.Visibility = Visibility.Visible;
			this.tbCoReduceCode1.Focus();
		}

		/// <summary>
		/// Fills row i+1 from one "id=quantity" entry by looking up the ID among existing products
		/// and showing that product's name, code and quantity. Unparsable parts become 0. An
		/// unknown ID, or text without "=", clears the name and quantity; if the name changed,
		/// tbCoReduceCode_TextChanged then empties the code label.
		/// </summary>
		private void SetCoPart(int i, string p)
		{
			NumericTextBox ntb = this.FindName("ntbCoReduceQuantity" + (i + 1)) as NumericTextBox;
			TouchTextBox tbi = this.FindName("tbCoReduceCode" + (i + 1)) as TouchTextBox;
			TextBlock tbc = this.FindName("tbCodeReduceName" + (i + 1)) as TextBlock;
			if (p.Contains("="))
			{
				Product theItem = null;
				int iID = -1;
				decimal iQuantity;
				int.TryParse(p.Split('=')[0], out iID);
				decimal.TryParse(p.Split('=')[1], out iQuantity);
				foreach (Product item in this._existingProducts)
				{
					if (item.ID == iID)
					{
						theItem = item;
						break;
					}
				}
				if (theItem != null)
				{
					this._dontSearchCodes = true;
					tbi.Text = theItem.Name;
					tbc.Text = theItem.Code;
					ntb.DecimalValue = iQuantity;
					this._dontSearchCodes = false;
				}
				else
				{
					tbi.Text = string.Empty;
					ntb.Text = string.Empty;
				}
			}
			else
			{
				tbi.Text = string.Empty;
				ntb.Text = string.Empty;
			}
		}

		/// <summary>
		/// Rebuilds the staged value from rows that show a code and a positive quantity. The
		/// product is found by exact Code match and written as "id=quantity;", and the trailing
		/// semicolon is removed at the end. Rows with no match are skipped; with no valid rows the
		/// staged value becomes an empty string, which still counts as saved.
		/// </summary>
		private void btnSaveCodeReduce_Click(object sender, RoutedEventArgs e)
		{
			this._newCoReduceBy = string.Empty;

			for (int i = 0; i < 5; i++)
			{
				NumericTextBox ntb = this.FindName("ntbCoReduceQuantity" + (i + 1)) as NumericTextBox;
				TextBlock tbc = this.FindName("tbCodeReduceName" + (i + 1)) as TextBlock;

				if (string.IsNullOrEmpty(tbc.Text) == false && ntb.DecimalValue > 0)
				{
					foreach (Product p in this._existingProducts)
					{
						if (p.Code == tbc.Text)
						{
							this._newCoReduceBy += p.ID + "=" + ntb.DecimalValue + ";";
							break;
						}
					}
				}
			}

			if (this._newCoReduceBy.EndsWith(";"))
				this._newCoReduceBy = this._newCoReduceBy.Substring(0, this._newCoReduceBy.Length - 1);

			this.CoReductionManager.Visibility = Visibility.Collapsed;
			this.tbName.Focus();
		}

		/// <summary>
		/// Cancel leaves the staged value as it was.
		/// </summary>
		private void btnCancelCodeReduce_Click(object sender, RoutedEventArgs e)
		{
			this.CoReductionManager.Visibility = Visibility.Collapsed;
			this.tbName.Focus();
		}

		/// <summary>
		/// The row number comes from the last character of the box's name and picks the matching
		/// code label. The label shows the code of the first product whose name matches the typed
		/// text exactly; empty text or no match clears it.
		/// </summary>
		private void tbCoReduceCode_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this._dontSearchCodes)
				return;

			TouchTextBox tb = sender as TouchTextBox;

			TextBlock tbc = this.FindName("tbCodeReduceName" + tb.Name.Substring(tb.Name.Length - 1)) as TextBlock;

			if (string.IsNullOrEmpty(tb.Text))
			{
				tbc.Text = string.Empty;
			}
			else
			{
				foreach (Product p in this._existingProducts)
				{
					if (p.Name == tb.Text)
					{
						tbc.Text = p.Code;
						return;
					}
				}
				tbc.Text = string.Empty;
			}
		}

		/// <summary>
		/// Recomputes retail from cost as cost × (1 + markup/100) × (1 + tax/100), rounded to 2
		/// places, only when cost is positive and markup is not empty. With cost 80, markup 25 and
		/// tax 15, this gives 80 × 1.25 × 1.15 = 115.00.
		/// </summary>
		private void ntbCost_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.ntbRetail == null || this.ntbCost == null || this.ntbMarkup == null)
				return;

			// During loading, the flag is dropped just long enough for CalculateMarkup to run, so
			// markup follows the loaded cost while retail is left as loaded.
			if (_loadingPrices)
			{
				_loadingPrices = false;
				this.CalculateMarkup();
				_loadingPrices = true;
				return;
			}

			if (this.ntbCost.DecimalValue > 0 && string.IsNullOrEmpty(this.ntbMarkup.Text) == false)
				this.ntbRetail.DecimalValue = Math.Round(this.ntbCost.DecimalValue * (1 + (this.ntbMarkup.DecimalValue / 100)) * (1 + (BusinessProfile.Tax / 100)), 2);
		}

		/// <summary>
		/// Sets _loadingPrices around the retail update so that the CalculateMarkup call from
		/// ntbRetail_TextChanged returns early and does not rewrite the markup being typed. It uses
		/// the same formula as ntbCost_TextChanged but runs even with zero cost.
		/// </summary>
		private void NtbMarkup_OnKeyUp(object sender, KeyEventArgs e)
		{
			_loadingPrices = true;
			this.ntbRetail.DecimalValue = Math.Round(this.ntbCost.DecimalValue * (1 + (this.ntbMarkup.DecimalValue / 100)) * (1 + (BusinessProfile.Tax / 100)), 2);
			_loadingPrices = false;
		}

		/// <summary>
		/// Editing retail recomputes the markup.
		/// </summary>
		private void ntbRetail_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.ntbRetail == null || this.ntbCost == null || this.ntbMarkup == null)
				return;

			this._markupIgnore = true;

			this.CalculateMarkup();

			this._markupIgnore = false;
		}

		/// <summary>
		/// Strips tax from retail and expresses the gap above cost as a percentage rounded to 2
		/// places. With tax 15 and retail 115, the pre-tax price is 115 / 115 × 100 = 100; with
		/// cost 80, the markup is (100 - 80) / 80 × 100 = 25. Zero or negative cost or retail shows
		/// 0.
		/// </summary>
		private void CalculateMarkup()
		{
			if (this.ntbRetail == null || this.ntbCost == null || this.ntbMarkup == null || this._loadingPrices)
				return;

			if (this.ntbCost.DecimalValue > 0 && this.ntbRetail.DecimalValue > 0)
			{
				var retailSale = this.ntbRetail.DecimalValue - (this.ntbRetail.DecimalValue - this.ntbRetail.DecimalValue / (100 + BusinessProfile.Tax) * 100);

				this.ntbMarkup.DecimalValue = Math.Round(((retailSale - this.ntbCost.DecimalValue) / this.ntbCost.DecimalValue) * 100, 2);
			}
			else
				this.ntbMarkup.Text = "0";
		}

		/// <summary>
		/// Serialises the type groups into text. Each group writes "|title|" when titled, then one
		/// line per non-blank option, adding " +price" when the price is above zero; groups are
		/// separated by a blank line. A "Size" group with Small, and Large at 1.50, gives
		/// "|Size|\r\nSmall\r\nLarge +1.50". ugTemplate and non-grid children are skipped.
		/// </summary>
		string BuildTypesArray()
		{
			var result = string.Empty;

			foreach (object child in this.spTypeContainer.Children)
			{
				var typeContainer = child as UniformGrid;

				if (typeContainer != null)
				{
					if (typeContainer != this.ugTemplate)
					{
						var tbTitle = typeContainer.Children[0] as TextBox;

						if (!string.IsNullOrEmpty(tbTitle.Text))
							result += "|" + tbTitle.Text + "|\r\n";

						// Children run title, spacer, then option text and price pairs, then the
						// add and remove buttons, so pairs start at index 2 and stop before the
						// last two children.
						for (var i = 2; i < typeContainer.Children.Count - 2; i += 2)
						{
							var tb = typeContainer.Children[i] as TouchTextBox;
							var ntbAdd = typeContainer.Children[i + 1] as NumericTextBox;

							if (!string.IsNullOrEmpty(tb.Text.Trim()))
							{
								result += tb.Text.Trim();

								if (!string.IsNullOrEmpty(ntbAdd.Text) && ntbAdd.DecimalValue > 0)
									result += " +" + ntbAdd.Text;

								result += "\r\n";
							}
						}

						if (result.EndsWith("\r\n"))
							result = result.Substring(0, result.Length - 2);
						result += "\r\n\r\n";
					}
				}
			}
			if (result.EndsWith("\r\n\r\n"))
				result = result.Substring(0, result.Length - 4);

			return result;
		}

		/// <summary>
		/// Removes every group except the first child, hides the template grid, and adds one group
		/// per type with its options. With null or empty input, a single untitled group with one
		/// blank option is added.
		/// </summary>
		void LoadTypes(Product.ProductType[] typeArray)
		{
			while (this.spTypeContainer.Children.Count != 1)
				this.spTypeContainer.Children.RemoveAt(1);

			this.ugTemplate.Visibility = Visibility.Collapsed;

			if (typeArray != null && typeArray.Length > 0)
			{
				foreach (var t in typeArray)
				{
					var typeContainer = this.CreateTypeContainer(t.Title);
					foreach (var type in t.Types)
						this.AddTypeField(type, typeContainer, false);
					this.spTypeContainer.Children.Add(typeContainer);
				}
			}
			else
			{
				var typeContainer = this.CreateTypeContainer(string.Empty);

				this.AddTypeField(string.Empty, typeContainer, false);

				this.spTypeContainer.Children.Add(typeContainer);
			}
		}

		/// <summary>
		/// Adds one option row to a group by cloning the template text and price boxes. Text
		/// containing " +" is split at the last "+", with a closing or opening bracket, the plus
		/// and a leading dollar sign stripped, so "Cheese +$1.50" gives name "Cheese" and price
		/// 1.50. An unparsable price keeps the full text as the name. Both boxes go before the two
		/// trailing buttons, text first.
		/// </summary>
		void AddTypeField(string type, UniformGrid parent, bool focus)
		{
			TouchTextBox tb = null;
			NumericTextBox ntb = null;

			tb = new TouchTextBox
			{
				Style = this.tbType.Style,
				Margin = this.tbType.Margin,
				Padding = this.tbType.Padding,
				BorderThickness = this.tbType.BorderThickness,
				Tag = this.tbType.Tag,
				MaxLength = this.tbType.MaxLength,
			};
			tb.KeyUp += this.typeControl_KeyUp;

			ntb = new NumericTextBox
			{
				Style = this.ntbTypeAdd.Style,
				Margin = this.ntbTypeAdd.Margin,
				Padding = this.ntbTypeAdd.Padding,
				BorderThickness = this.ntbTypeAdd.BorderThickness,
				Tag = this.ntbTypeAdd.Tag,
				MaxLength = this.ntbTypeAdd.MaxLength
			};
			ntb.KeyUp += this.typeControl_KeyUp;

			if (!string.IsNullOrEmpty(type) && type.Contains(" +"))
			{
				// This is a modifier, seperate amount from string
				string sPrice = type.Substring(type.LastIndexOf("+"));
				decimal iPrice = 0.00m;
				if (sPrice.EndsWith(")"))
					sPrice = sPrice.Substring(0, sPrice.Length - 1);
				if (sPrice.StartsWith("("))
					sPrice = sPrice.Substring(1);
				if (sPrice.StartsWith("+"))
					sPrice = sPrice.Substring(1);
				if (sPrice.StartsWith("$"))
					sPrice = sPrice.Substring(1);
				if (decimal.TryParse(sPrice, out iPrice))
				{
					ntb.DecimalValue = iPrice;
					tb.Text = type.Substring(0, type.LastIndexOf(" +"));
				}
				else
				{
					ntb.Text = string.Empty;
					tb.Text = type;
				}
			}
			else
				tb.Text = type;

			parent.Children.Insert(parent.Children.Count - 2, tb);
			parent.Children.Insert(parent.Children.Count - 2, ntb);

			if (focus)
			{
				VisualHelpers.ScrollToControl(this.dragableScrollViewer, ntb);
				tb.Focus();
			}
		}

		private void btnAddTypeCategory_Click(object sender, RoutedEventArgs e)
		{
			var typeContainer = this.CreateTypeContainer(string.Empty);
			this.AddTypeField("", typeContainer, true);
			this.spTypeContainer.Children.Add(typeContainer);
		}

		/// <summary>
		/// Builds an empty group grid with ugTemplate's layout, holding title, spacer, add button
		/// and remove button in the order that BuildTypesArray and AddTypeField rely on. Both
		/// buttons carry the grid in Tag so their handlers know which group to change.
		/// </summary>
		UniformGrid CreateTypeContainer(string title)
		{
			var tgTypeContainer = new UniformGrid();

			var btnTypeAdd = new Button
			{
				Margin = this.btnAddType.Margin,
				Style = this.btnAddType.Style,
				Height = this.btnAddType.Height,
				Content = this.btnAddType.Content.ToString(),
				Tag = tgTypeContainer
			};
			var btnTypeRemove = new Button
			{
				Margin = this.btnRemoveType.Margin,
				Style = this.btnRemoveType.Style,
				Height = this.btnRemoveType.Height,
				Content = this.btnRemoveType.Content.ToString(),
				Foreground = this.btnRemoveType.Foreground,
				BorderBrush = this.btnRemoveType.BorderBrush,
				Tag = tgTypeContainer
			};
			var tbTypeTitle = new TouchTextBox
			{
				Style = this.tbTypeTitle.Style,
				Margin = this.tbTypeTitle.Margin,
				Padding = this.tbTypeTitle.Padding,
				BorderThickness = this.tbTypeTitle.BorderThickness,
				Tag = this.tbTypeTitle.Tag,
				MaxLength = this.tbTypeTitle.MaxLength,
				Text = title,
				FontWeight = this.tbTypeTitle.FontWeight
			};
			var rect = new Rectangle();

			btnTypeAdd.Click += this.addButton_Click;
			btnTypeRemove.Click += this.removeButton_Click;

			tgTypeContainer.Margin = this.ugTemplate.Margin;
			tgTypeContainer.Columns = this.ugTemplate.Columns;
			tgTypeContainer.Width = this.ugTemplate.Width;
			tgTypeContainer.VerticalAlignment = this.ugTemplate.VerticalAlignment;
			tgTypeContainer.Children.Add(tbTypeTitle);
			tgTypeContainer.Children.Add(rect);
			tgTypeContainer.Children.Add(btnTypeAdd);
			tgTypeContainer.Children.Add(btnTypeRemove);

			return tgTypeContainer;
		}

		private void removeButton_Click(object sender, RoutedEventArgs e)
		{
			// A group with fewer than six children has no option rows and is removed without
			// asking.
			var t = (sender as Button).Tag as UniformGrid;
			if (t.Children.Count >= 6)
			{
				MessageBoxResult a = MessageBox2.Show("Delete category or delete option?", "Which do you want to delete?", MessageBoxButton.YesNoCancel, MessageBox2.Location.Middle, "Ok", "Delete Category", "Keep Option", "Delete Option", MessageBox2.MessageBoxColor.Red);
				// The buttons read Delete Category (Cancel), Keep Option (Yes) and Delete Option
				// (No). No deletes the last option pair, which is at Count-3 before the buttons,
				// removed twice. Cancel deletes the group, and Yes keeps everything.
				if (a == MessageBoxResult.No)
				{
					t.Children.RemoveAt(t.Children.Count - 3);
					t.Children.RemoveAt(t.Children.Count - 3);
				}

				if (a != MessageBoxResult.Cancel) return;
			}

			this.spTypeContainer.Children.Remove(t);
		}

		private void addButton_Click(object sender, RoutedEventArgs e)
		{
			var t = (sender as Button).Tag as UniformGrid;
			this.AddTypeField("", t, true);
		}

		private void typeControl_KeyUp(object sender, KeyEventArgs e)
		{}

		public bool ArrangeProduct { get; set; }

		public bool StaffMode { get; set; }

		private void ShowOnSalesScreen_OnCheckChange(object sender, RoutedEventArgs e)
		{
			this.UpdateucNoSalesScreen();
		}

		/// <summary>
		/// Shows the warning when the product is unavailable for sale yet still set to appear on
		/// the sales screen. The null check covers events raised while InitializeComponent is still
		/// assigning fields.
		/// </summary>
		private void UpdateucNoSalesScreen()
		{
			if (this.AvailableForSale == null || this.ShowOnSalesScreen == null)
				return;
			this._ucNoSalesScreen.Visibility = VisualHelpers.BoolToVisible(!this.AvailableForSale.IsChecked && this.ShowOnSalesScreen.IsChecked);
		}

		/// <summary>
		/// Stock box tied to one store and styled like the main stock box; GenerateStockCounts
		/// reads its Store and DecimalValue. Tag holds the store name.
		/// </summary>
		private class StoreStockLevelTextBox : NumericTextBox
		{
			public Store Store { get; set; }

			public StoreStockLevelTextBox(NumericTextBox template, Store store, decimal defaultCount = 0.0m)
			{
				this.Tag = store.Name;
				this.Store = store;

				this.Style = template.Style;
				this.FontSize = template.FontSize;
				this.Padding = template.Padding;
				this.Margin = template.Margin;
				this.BorderThickness = template.BorderThickness;


				this.Text = defaultCount.ToString();
			}
		}

		/// <summary>
		/// Combo item carrying its ProductCategory, shown with the category's name and colour; the
		/// entry points detect real categories by testing for this type.
		/// </summary>
		private class CategoryComboBoxItem : ComboBoxItem
		{
			public ProductCategory Category { get; set; }

			public CategoryComboBoxItem(ProductCategory category)
			{
				this.Category = category;
				// Set content
				this.Content = category.Name;

				// Set colour
				this.Foreground = category.ColourBrush;
			}
		}
	}
}
