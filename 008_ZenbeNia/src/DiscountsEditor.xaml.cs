/*
 * Lets the user create or edit a Discount through a modal form. The first Show overload resets the
 * inputs and returns a new Discount, or null on cancel. The second loads an existing Discount and
 * writes back into that same instance only on OK. Both overloads rebuild the chosen category and
 * product lists from comma-separated ID strings, then call VisualHelpers.ShowDialog. The result
 * field, set by the OK and Cancel handlers, then decides whether UpdateData copies the controls
 * into the Discount. The product and category pickers search the lists stored by the latest Show
 * call and feed lvProducts and lvCategories, which are joined back into ID strings on save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for DiscountsEditor.xaml
    /// </summary>
    public partial class DiscountsEditor : UserControl
    {
        /// <summary>
        /// Null until a button sets it: true after an OK that passed ValidateData, false after
        /// Cancel. Both Show overloads read it once ShowDialog returns.
        /// </summary>
        private bool? result;
        /// <summary>
        /// Stored by each Show call. Saved ID strings are matched against these lists, and the
        /// pickers search them.
        /// </summary>
        private List<Product> _products;
        private List<ProductCategory> _categories;
        public DiscountsEditor()
        {
            InitializeComponent();
			// Each calendar writes its picked date into the matching label as dd/MM/yyyy text.
			// ValidateData and UpdateData read that text back, so the format must stay the same in
			// all places.
			this.calStart.SelectedDatesChanged += calStart_SelectedDatesChanged;
			this.calEnd.SelectedDatesChanged += calEnd_SelectedDatesChanged;
            // Both picker overlays start hidden; the add buttons show them.
            SelectProductContainer.Visibility = Visibility.Collapsed;
            SelectProductCategoryContainer.Visibility = Visibility.Collapsed;
        }

		private void calEnd_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
		{
		    // SelectedDate can be null, and then the label keeps its old text. The popup is still
		    // repositioned and closed either way.
		    if (calEnd.SelectedDate != null)
		    {
		        tbEndDate.Content = calEnd.SelectedDate.GetValueOrDefault().ToString("dd/MM/yyyy");
		    }
            VisualHelpers.PositionPopupBottom(puCalEnd, tbEndDate, 0, -5);
            puCalEnd.IsOpen = false;
		}

		private void calStart_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
		{
		    if (calStart.SelectedDate != null)
		    {
		        tbStartDate.Content = calStart.SelectedDate.GetValueOrDefault().ToString("dd/MM/yyyy");
		    }
            VisualHelpers.PositionPopupBottom(puCalStart, tbStartDate, 0, -5);
            puCalStart.IsOpen = false;
		}
        /// <summary>
        /// New-discount mode. Inputs start at: percent type, weekday mode, time window now to one
        /// hour later, date range today to tomorrow, and empty product and category lists.
        /// </summary>
        internal Discount Show(List<Product> products, List<ProductCategory> categories)
        {
            this.CancelButton.Content = "New Discount";
            this.OkButton.Content = "Add";
            this.OkButton.Tag = Application.Current.Resources["Add"];
            this._products = products;
            this._categories = categories;
            Discount discount = null;
            this.stStart.IsChecked = false;
            this.stFinish.IsChecked = false;
            this.stEverything.IsChecked = false;
            // Opened at 14:20, the start time shows 14:20 and the finish 15:20; UpdateData keeps
            // only HH:mm.
            this.tpStart.Value = DateTime.Now;
            this.tpFinish.Value = DateTime.Now.AddHours(1.0);
            this.rbDollars.IsChecked= false;
            this.rbPercent.IsChecked= true;
            this.ntbDiscount.Text = string.Empty;
            this.tbName.Text = string.Empty;
            this.tbMonday.IsChecked = tbTuesday.IsChecked = tbWednesday.IsChecked = tbThursday.IsChecked
                = tbFriday.IsChecked= tbSaturday.IsChecked= tbSunday.IsChecked= false;
            this.tbStartDate.Content = DateTime.Now.ToString("dd/MM/yyyy");
            this.tbEndDate.Content = DateTime.Now.AddDays(1.0).ToString("dd/MM/yyyy");
            this.tbDateMode.IsChecked = false;
            this.UpdateDateMode();
            // Passing null clears both lists without parsing any IDs.
            this.UpdateCategories(null);
            this.UpdateProducts(null);
            VisualHelpers.ShowDialog(this, this.tbName, ref this.result);
            if (this.result.Value)
            {
                discount = new Discount();
                this.UpdateData(discount);
            }
            return discount;
        }
        /// <summary>
        /// Edit mode: the Discount is changed in place only when the dialog ends with OK. The
        /// returned bool is that outcome.
        /// </summary>
        internal bool Show(Discount discount, List<Product> products, List<ProductCategory> categories)
        {
            this.CancelButton.Content = "Update Discount";
            this.OkButton.Content = "Save";
            this.OkButton.Tag = Application.Current.Resources["Save"];
            this._products = products;
            this._categories = categories;
            this.stStart.IsChecked = discount.UsesStartTime;
            this.stFinish.IsChecked = discount.UsesFinishTime;
            // UpdateData stores times as HH:mm text, so parsing "09:30" gives today's date at
            // 09:30; only the time part is used.
            this.tpStart.Value = DateTime.Parse(discount.StartTime);
            this.tpFinish.Value = DateTime.Parse(discount.FinishTime);
			// AnyForX takes priority over PercentDiscount. When AnyForX is set, both other radio
			// buttons are cleared, matching UpdateData, which saves PercentDiscount as false in
			// that mode.
			if (!discount.AnyForX)
			{
				this.rbDollars.IsChecked = !discount.PercentDiscount;
				this.rbPercent.IsChecked = discount.PercentDiscount;
                this.rbAnyForX.IsChecked = false;
			}
			else
			{
				this.rbDollars.IsChecked= false;
				this.rbPercent.IsChecked = false;
                this.rbAnyForX.IsChecked = true;
			}
            // In AnyForX mode, ValidateData treats ntbDiscount as the item count and
            // ntbAnyForXAmount as the price. In other modes only ntbDiscount is used.
            this.ntbDiscount.Text = discount.DiscountAmount.ToString();
            this.ntbAnyForXAmount.Text = discount.AnyForPrice.ToString();
            this.tbName.Text = discount.Name;
            this.tbMonday.IsChecked = discount.ActiveMonday;
            this.tbTuesday.IsChecked = discount.ActiveTuesday;
            this.tbWednesday.IsChecked = discount.ActiveWednesday;
            this.tbThursday.IsChecked = discount.ActiveThursday;
            this.tbFriday.IsChecked = discount.ActiveFriday;
            this.tbSaturday.IsChecked = discount.ActiveSaturday;
            this.tbSunday.IsChecked = discount.ActiveSunday;
            // The stored date strings go straight into the labels; the calendars themselves are
            // not set.
            this.tbStartDate.Content = discount.StartDate;
            this.tbEndDate.Content = discount.FinishDate;
            this.tbDateMode.IsChecked = discount.ByDate;
            this.stEverything.IsChecked = discount.DiscountEverything;
            this.UpdateDateMode();
            this.UpdateCategories(discount);
            this.UpdateProducts(discount);			
            VisualHelpers.ShowDialog(this, this.tbName, ref this.result);
            if (this.result.Value)
            {
                this.UpdateData(discount);
            }
            return this.result.Value;
        }
		/// <summary>
		/// Clears lvCategories, then refills it in the order of _categories, not the order of the
		/// ID string. For example, "3,7" with categories listed 7 then 3 yields 7, 3. IDs with no
		/// matching category are ignored, and the Contains check adds a repeated ID only once.
		/// </summary>
		private void UpdateCategories(Discount discount)
		{
			this.lvCategories.Items.Clear();
			if (discount == null ||string.IsNullOrEmpty(discount.Categories))
			{
				return;
			}
			string[] array = discount.Categories.Split(new char[]
			{
				','
			});
			foreach (ProductCategory productCategory in this._categories)
			{
				string[] array2 = array;
				foreach (string value in array2)
				{
					if (productCategory.ID == int.Parse(value) && !this.lvCategories.Items.Contains(productCategory))
					{
						this.lvCategories.Items.Add(productCategory);
					}
				}
			}
		}
		/// <summary>
		/// Same rebuild for products, but TryParse skips entries that are not numbers, and -1 never
		/// matches. For example, "5,x,5" adds product 5 once.
		/// </summary>
		private void UpdateProducts(Discount discount)
		{
			int num = -1;
			this.lvProducts.Items.Clear();
			if (discount == null || string.IsNullOrEmpty(discount.Products))
			{
				this.UpdateTabHeaders();
				return;
			}
			string[] array = discount.Products.Split(new char[]
			{
				','
			});
			foreach (Product product in this._products)
			{
				string[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					string value = array2[i];
					if (int.TryParse(value, out num) && num != -1 && product.ID == num && !this.lvProducts.Items.Contains(product))
					{
						this.lvProducts.Items.Add(product);
					}
				}
			}
			this.UpdateTabHeaders();
		}
		private void UpdateTabHeaders()
		{
		}
		private void ToggleButton_Checked(object sender, RoutedEventArgs e)
		{
			this.UpdateDateMode();
		}
		/// <summary>
		/// Exactly one panel is visible. A checked toggle shows the date range; unchecked or null
		/// shows the weekday buttons.
		/// </summary>
		private void UpdateDateMode()
		{
            this.spDays.Visibility = VisualHelpers.BoolToVisible(this.tbDateMode.IsChecked != true);
			this.spDates.Visibility = VisualHelpers.BoolToVisible(this.tbDateMode.IsChecked == true);
		}
		/// <summary>
		/// On failed validation, result keeps its previous value.
		/// </summary>
		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			if (!this.ValidateData())
			{
				return;
			}
			this.result = true;
		}
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.result = false;
		}
		/// <summary>
		/// Checks run in order: name, amounts, dates. The first failure shows a message, focuses
		/// the related field and returns false.
		/// </summary>
		private bool ValidateData()
		{
			if (string.IsNullOrEmpty(this.tbName.Text))
			{
				ErrorMessageBox.Show("Please enter a name.");
				this.tbName.Focus();
				return false;
			}
			// Any-for-X needs both an item count and a price above zero. Other modes need only a
			// positive discount amount.
			if (this.rbAnyForX.IsChecked == true)
			{
				if (this.ntbDiscount.DecimalValue <= 0m)
				{
                    ErrorMessageBox.Show("Please enter number of items.");
					this.ntbDiscount.Focus();
					return false;
				}
				if (this.ntbAnyForXAmount.DecimalValue <= 0m)
				{
                    ErrorMessageBox.Show("Please enter a discount amount.");
                    this.ntbAnyForXAmount.Focus();
                    return false;
				}
			}
			else
			{
				if (this.ntbDiscount.DecimalValue <= 0m)
				{
					ErrorMessageBox.Show("Please enter a discount amount.");
					this.ntbDiscount.Focus();
					return false;
				}
			}
			try
			{
				// Both labels are parsed as dd/MM/yyyy, so 01/02/2024 counts as after 31/01/2024.
				// If either label fails to parse, the exception is caught and validation passes.
				if (DateTime.ParseExact(this.tbEndDate.Content as string, "dd/MM/yyyy", null) < DateTime.ParseExact(this.tbStartDate.Content as string, "dd/MM/yyyy", null))
				{
					ErrorMessageBox.Show("End date cannot be before start date.");
					this.tbName.Focus();
					return false;
				}
			}
			catch
			{
			}
			return true;
		}
		/// <summary>
		/// Writes every control into the Discount. Times, both dates and the weekday flags are
		/// saved whatever the date mode is.
		/// </summary>
		private void UpdateData(Discount discount)
		{
			discount.Name = this.tbName.Text;
			discount.ByDate = (this.tbDateMode.IsChecked == true);
			discount.UsesStartTime = this.stStart.IsChecked;
			discount.UsesFinishTime = this.stFinish.IsChecked;
			// Only 24-hour hours and minutes are kept, which is the text the edit overload parses
			// back.
			discount.StartTime = this.tpStart.Value.ToString("HH:mm");
			discount.FinishTime = this.tpFinish.Value.ToString("HH:mm");
			discount.StartDate = this.tbStartDate.Content.ToString();
			discount.FinishDate = this.tbEndDate.Content.ToString();
			discount.ActiveMonday = (this.tbMonday.IsChecked == true);
			discount.ActiveTuesday = (this.tbTuesday.IsChecked == true);
			discount.ActiveWednesday = (this.tbWednesday.IsChecked == true);
			discount.ActiveThursday = (this.tbThursday.IsChecked == true);
			discount.ActiveFriday = (this.tbFriday.IsChecked == true);
			discount.ActiveSaturday = (this.tbSaturday.IsChecked == true);
			discount.ActiveSunday = (this.tbSunday.IsChecked == true);
			discount.DiscountAmount = this.ntbDiscount.DecimalValue;
			if (this.rbAnyForX.IsChecked == false)
			{
				discount.PercentDiscount = (this.rbPercent.IsChecked == true);
				discount.AnyForX = false;
			}
			else
			{
				discount.PercentDiscount = false;
				discount.AnyForX = true;
			}
            // AnyForPrice is saved in every mode, not only Any-for-X.
            discount.AnyForPrice = ntbAnyForXAmount.DecimalValue;
			discount.DiscountEverything = this.stEverything.IsChecked;
			discount.Products = this.BuildProductIDs();
			discount.Categories = this.BuildCategoryIDs();
		}
		/// <summary>
		/// Joins IDs in list order, for example "3,7". An empty list gives an empty string, which
		/// UpdateCategories reads as no categories.
		/// </summary>
		public string BuildCategoryIDs()
		{
			List<string> list = new List<string>();
			foreach (ProductCategory category in this.lvCategories.Items)
			{
				list.Add(category.ID.ToString());
			}
			return string.Join(",", list.ToArray());
		}
		public string BuildProductIDs()
		{
			List<int> list = new List<int>();
			foreach (Product product in this.lvProducts.Items)
			{
				list.Add(product.ID);
			}
			return string.Join<int>(",", list.ToArray());
		}
		/// <summary>
		/// The results list is filled by ProductSearch_SearchTextChanged as the user types.
		/// </summary>
		private void AddProductButton_Click(object sender, RoutedEventArgs e)
		{
			this.SelectProductContainer.Visibility = Visibility.Visible;
            this.ProductSearch.Focus();
		}
		/// <summary>
		/// Matches code or name without regard to case. Empty text leaves the results cleared.
		/// </summary>
		private void ProductSearch_SearchTextChanged(object sender, EventArgs e)
		{
			if (this._products == null)
			{
				return;
			}
			this.lvProductSearchResults.Items.Clear();
			if (!string.IsNullOrEmpty(this.ProductSearch.Text))
			{
				foreach (Product product in this._products)
				{
                    if (product.Code.Contains(ProductSearch.Text, StringComparison.OrdinalIgnoreCase) || product.Name.Contains(ProductSearch.Text, StringComparison.OrdinalIgnoreCase))
					{
						this.lvProductSearchResults.Items.Add(product);
					}
				}
			}
		}
		private void OkProductSearchButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.lvProductSearchResults.SelectedItems.Count > 0)
			{
				List<Product> list = new List<Product>();
				foreach (Product item in this.lvProductSearchResults.SelectedItems)
				{
					list.Add(item);
				}
				foreach (Product item2 in list)
				{
					// The Contains check keeps a product from being listed twice when it is picked
					// again.
					if (!this.lvProducts.Items.Contains(item2))
					{
						this.lvProducts.Items.Add(item2);
					}
				}
			}
			this.SelectProductContainer.Visibility = Visibility.Collapsed;
			this.UpdateTabHeaders();
		}
		private void CancelProductSearchButton_Click(object sender, RoutedEventArgs e)
		{
			this.SelectProductContainer.Visibility = Visibility.Collapsed;
		}
		private void DeleteProductButton_Click(object sender, RoutedEventArgs e)
		{
			List<Product> list = new List<Product>();
			if (this.lvProducts.SelectedItems.Count > 0)
			{
				// The selection is copied first because removing items changes SelectedItems, and
				// changing it while it is being enumerated would throw.
				foreach (Product item in this.lvProducts.SelectedItems)
				{
					list.Add(item);
				}
				foreach (Product item2 in list)
				{
					this.lvProducts.Items.Remove(item2);
				}
			}
			this.UpdateTabHeaders();
		}
		/// <summary>
		/// Offers only categories not already chosen. AddCategoryButton_Click depends on this,
		/// since it adds without checking for duplicates.
		/// </summary>
		private void AddProductCategoryButton_Click(object sender, RoutedEventArgs e)
		{
			this.lvProductCategories.Items.Clear();
			foreach (ProductCategory productCategory in this._categories)
			{
				if (!this.lvCategories.Items.Contains(productCategory))
				{
					this.lvProductCategories.Items.Add(productCategory);
				}
			}
			this.SelectProductCategoryContainer.Visibility = Visibility.Visible;
			this.UpdateTabHeaders();
		}
		private void RemoveProductCategoryButton_Click(object sender, RoutedEventArgs e)
		{
			if (this.lvCategories.SelectedItems.Count == 0)
			{
				return;
			}
			List<ProductCategory> list = new List<ProductCategory>();
			// Copied for the same reason as in DeleteProductButton_Click: removal changes
			// SelectedItems.
			foreach (ProductCategory item in this.lvCategories.SelectedItems)
			{
				list.Add(item);
			}
			foreach (ProductCategory item2 in list)
			{
				this.lvCategories.Items.Remove(item2);
			}
			this.UpdateTabHeaders();
		}
        private void AddCategoryButton_Click(object sender, RoutedEventArgs e)
		{
			// Every selected picker entry is appended. Already-chosen categories were left out
			// when the picker list was built.
			foreach (object current in this.lvProductCategories.SelectedItems)
			{
				this.lvCategories.Items.Add(current);
			}
			this.UpdateTabHeaders();
			this.SelectProductCategoryContainer.Visibility = Visibility.Collapsed;
		}
        private void CancelAddCategoryButton_Click(object sender, RoutedEventArgs e)
		{
			this.SelectProductCategoryContainer.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Turns on all seven weekday buttons; this matters only in weekday mode.
		/// </summary>
		private void BtnSelectAll_Click(object sender, RoutedEventArgs e)
		{
            tbMonday.IsChecked = tbTuesday.IsChecked = tbWednesday.IsChecked = tbThursday.IsChecked 
                = tbFriday.IsChecked = tbSaturday.IsChecked = tbSunday.IsChecked = true;
		}
	}
}
