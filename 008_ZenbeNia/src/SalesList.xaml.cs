/*
 * A point-of-sale list control that keeps one SalesListItem row per sale line in ItemsPanel and
 * recalculates discounts whenever the rows change. Adding a product runs a chain of asynchronous
 * dialogs: quantity (or a scale reading), price, ID verification, name and serial, and only then
 * creates the row. Every row change goes through OnItemsChanged, which reapplies "any for X"
 * discounts and the sale percent discount before raising ItemsChanged. Bulk loads set
 * _blockItemsChanged so that this work is skipped while rows are being rebuilt.
 */
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.SalesList;
using ZenbeNia.Hardware.Scales;
using ZenbeNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for SalesList.xaml
    /// </summary>
    public partial class SalesList : UserControl
	{
		/// <summary>
		/// The ref parameters let a handler write a new quantity and a success flag back to the
		/// caller.
		/// </summary>
		public delegate void AskForHandler(object item, ref decimal quantity, ref bool success);

		/// <summary>
		/// While true, OnItemsChanged returns early and CreateAndAddSaleListItem returns null
		/// without scrolling, so bulk rebuilds don't recalculate discounts once per row.
		/// </summary>
		bool _blockItemsChanged = false;
		public event EventHandler ItemsChanged;

		public SalesList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// X-for-Y discounts are recalculated first, then the sale-wide percent discount runs, and
		/// only then are listeners told.
		/// </summary>
		void OnItemsChanged()
		{
			if (_blockItemsChanged)
				return;

			HandleXForYDiscounts();
			BusinessLogic.SalePercentDiscount.Process();

			RaiseItemsChanged();
		}
		public void RaiseItemsChanged()
		{
			ItemsChanged?.Invoke(this, new EventArgs());
		}
		/// <summary>
		/// Builds a new list on every call, so adding to or removing from it leaves the panel
		/// unchanged; the SaleItem objects themselves are the ones the rows hold.
		/// </summary>
		public List<SaleItem> Items
		{
			get
			{
				var list = new List<SaleItem>();
				foreach (SalesListItem item in ItemsPanel.Children )
					list.Add(item.SaleItem);
				return list;
			}
		}
		public List<SaleItemViewModel> ViewModelItems
		{
			get
			{
				var list = new List<SaleItemViewModel>();
				foreach (SalesListItem item in ItemsPanel.Children )
					list.Add(item.ViewModel);
				return list;
			}
		}
		public bool HasItems => ItemsPanel.Children.Count > 0;
        /// <summary>
        /// Sums decimal quantities, so weighed lines count fractionally; rows of 2 and 0.5 give
        /// 2.5.
        /// </summary>
        public decimal TotalItemCount
        {
            get
            {
                decimal ttlCount = 0;
                foreach (SalesListItem item in ItemsPanel.Children)
                    ttlCount += item.SaleItem.Quantity;
                return ttlCount;
            }
        }
        internal void ScrollToBottom()
        {
            root.ScrollToBottom();
		}
		/// <summary>
		/// The quantity prompt appears only when the product asks for it and the caller passed the
		/// default of 1. A stable, positive reading from configured scales replaces the prompt for
		/// products weighed on scales.
		/// </summary>
		public void AddProduct(Product product, Product.ProductType[] legacyOptions, int[] options2Ids, decimal quantity, decimal price, int? staffId, Action done = null)
		{
			if (product.AskForQuantity && quantity == 1)
			{
				#region Scales
				if (product.QuantityFromScales &&
					ScalesManager.IsConfigured &&
					ScalesManager.Current.Value.Value > 0 &&
					ScalesManager.Current.Value.Stable)
				{
					AddProductAfterEnterQuantity(product, legacyOptions, options2Ids, ScalesManager.Current.Value.Value, price, staffId, done);
					return;
				}
				#endregion

				// A null result means the dialog was cancelled; the add is dropped and done is
				// never called.
				MainWindow.SalesScreen.changeQuantity.ShowAsync(quantity, product, (q) =>
				{
					if (q == null)
						return;

					AddProductAfterEnterQuantity(product, legacyOptions, options2Ids, q.Value, price, staffId, done);
				}, "Product Quantity", true, "Accept", "Quantity");
			}
			else
				AddProductAfterEnterQuantity(product, legacyOptions, options2Ids, quantity, price, staffId, done);
		}

		/// <summary>
		/// With no catalogue discount and an X-for-Y product, new units first top up any existing
		/// row of the same code, options and unit price whose quantity is not a multiple of
		/// XForYCount. With XForYCount 3, an existing 4 and 5 being added: qPlusFreebies is (1+1)*3
		/// = 6 and diff is 2, so the row goes to 6 and the remaining 3 become a new row. A quantity
		/// no larger than diff is merged completely and no new row is made.
		/// </summary>
		void AddProductAfterEnterQuantity(Product product, Product.ProductType[] legacyOptions, int[] options2Ids, decimal quantity, decimal price, int? staffId, Action done)
		{
			var discount = GetDiscount(product);
			if (discount == null && product.DiscountType == ProductDiscountType.XForY)
			{
				foreach (SalesListItem si in ItemsPanel.Children)
				{
					if (product.HasCodes(si.SaleItem.Code) &&
						si.SaleItem.DiscountType == ProductDiscountType.XForY &&
						si.SaleItem.Price == product.Price + si.SaleItem.TypeAddAmount &&
						si.SaleItem.XForYCount > 0 &&
						si.SaleItem.Quantity % si.SaleItem.XForYCount != 0 &&
						si.SaleItem.SelectedTypeMatches(legacyOptions))
					{
						// Only the row that receives the extra units is left flashing.
						foreach (SalesListItem i in ItemsPanel.Children)
							i.StopFlash();
						si.Flash();

						if (quantity > 1)
						{
							var qPlusFreebies = ((int)(si.SaleItem.Quantity / si.SaleItem.XForYCount) + 1) * si.SaleItem.XForYCount;
							var diff = qPlusFreebies - si.SaleItem.Quantity;
							if (quantity > diff)
							{
								quantity -= diff;
								si.ViewModel.SetQuantity(si.SaleItem.Quantity + diff);
							}
							else
							{
								si.ViewModel.SetQuantity(si.SaleItem.Quantity + quantity);
								OnItemsChanged();
								return;
							}
						}
						else
						{
							si.ViewModel.SetQuantity(si.SaleItem.Quantity + quantity);
							OnItemsChanged();
							return;
						}
						OnItemsChanged();
					}
				}
			}

			var saleItem = new SaleItem(product, legacyOptions, staffId);
			saleItem.Option2Ids = options2Ids;
			if (options2Ids != null && options2Ids.Length > 0)
			{
				// A stock matrix entry matches when every option-2 id it lists is among the
				// selected ones. Its price override also replaces price, so the catalogue-price
				// check below no longer triggers the price prompt unless the override equals the
				// catalogue price.
				var matchingSm = BackgroundSync.ProductSync.Products.StockMatrix.FirstOrDefault(sm => sm.ProductId == product.ID && sm.Options2Ids.All(smo2id => options2Ids.Contains(smo2id)));
				if (matchingSm != null)
				{
					if (matchingSm.PriceOverride.HasValue)
						saleItem.Price = price = matchingSm.PriceOverride.Value;
				}
			}

			var saleItemViewModel = new SaleItemViewModel(saleItem);

			// The price is prompted only while it still equals the catalogue price; a
			// caller-supplied different price skips the dialog.
			if (product.AskForPrice == true && price == product.Price)
			{
				MainWindow.SalesScreen.changePrice.ShowAsync(saleItemViewModel, (p) =>
				{
					if (p == null)
						return;

					AddProductAfterEnterPrice(saleItemViewModel, p.Value, quantity, discount, done);
				}, "Enter Price", "Accept");
			}
			else
				AddProductAfterEnterPrice(saleItemViewModel, price, quantity, discount, done);
		}
		/// <summary>
		/// Price is set before quantity, and the catalogue discount is applied after both. When the
		/// product and business require an ID, one verified item already in the sale is enough to
		/// skip the verification dialog. Either way the new item is marked verified.
		/// </summary>
		void AddProductAfterEnterPrice(SaleItemViewModel saleItem, decimal price, decimal quantity, Discount discount, Action done)
		{
			saleItem.SetPrice(price);
			saleItem.SetQuantity(quantity);

			if (discount != null)
				SetDiscount(saleItem, discount);

			if (saleItem.GetProduct().RequiresId && BusinessProfile.Settings.HasFlag(BusinessSettings.RequireIdAtSale))
			{
				// check if any other items have had the id verified
				var verifiedExist = Items.Any(i => i.GetSetting(SaleItemSettings.IdVerified) == true);
				if (verifiedExist)
				{
					OnConfirmIdCheckBirthdate(saleItem, done, true);
				}
				else
				{
					MainWindow.SalesScreen.ShowIdVerification(() =>
					{
						OnConfirmIdCheckBirthdate(saleItem, done, true);
					});
				}
			}
			else
				OnConfirmIdCheckBirthdate(saleItem, done, false);
		}
		/// <summary>
		/// After the name dialog and then the serial dialog, the row is created with animation,
		/// which triggers OnItemsChanged, and done is then called.
		/// </summary>
		void OnConfirmIdCheckBirthdate(SaleItemViewModel saleItem, Action done, bool setIdVerified)
		{
			if (setIdVerified)
				saleItem.SetSetting(SaleItemSettings.IdVerified, true);

			MainWindow.SalesScreen.ChangeNameDialog.ShowAsync(saleItem, () =>
			{
				MainWindow.SalesScreen.ItemSerialDialog.ShowAsync(saleItem, () =>
				{
					var newSalesListItem = CreateAndAddSaleListItem(saleItem, true);
					done?.Invoke();
				});
			});
		}
		/// <summary>
		/// The discount is passed as text such as "10%" or "$2.5". The invariant culture keeps the
		/// decimal point a dot on any locale.
		/// </summary>
		void SetDiscount(SaleItemViewModel saleItem, Discount discount)
		{
			if (discount.PercentDiscount)
				saleItem.ParseDiscountString(discount.DiscountAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%");
			else
				saleItem.ParseDiscountString("$" + discount.DiscountAmount.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Returns the first discount, in list order, that passes the customer, category and time
		/// checks. "Any for X" and "Xth free" discounts are skipped here because they are not
		/// single-item discounts. A DiscountEverything entry matches any product, and null is
		/// returned when nothing matches.
		/// </summary>
		Discount GetDiscount(Product product)
		{
			var discounts = ProductSync.Products?.Discounts ?? new List<Discount>();
			foreach (var d in discounts)
			{
				if (d.CustomersOnly && MainWindow.SalesScreen.Customer == null)
					continue;

				if (d.CustomerCategories != null &&
					(MainWindow.SalesScreen.Customer == null || !MainWindow.SalesScreen.Customer.CategoryId.HasValue || d.CustomerCategories.Contains(MainWindow.SalesScreen.Customer.CategoryId.Value) == false))
					continue;

				if (d.AppliesNow == false)
					continue;

				if (d.AnyForX)
					continue;

				if (d.XthFree)
					continue;

				if (d.DiscountEverything)
					return d;

				if (d.AppliesToProduct(product))
					return d;
			}
			return null;
		}
		void HandleXForYDiscounts()
		{
			// The discounts of a completed recalled sale are left as they are.
			if (MainWindow.SalesScreen.RecallSale?.Completed == true)
                return;

            var discounts = MainWindow.SalesScreen.Products.Discounts?.Where(d => d.AnyForX && d.AppliesNow).ToList() ??
				new List<Discount>();
			discounts.RemoveAll(dc => dc.CustomersOnly && MainWindow.SalesScreen.Customer == null);
			// A category-restricted discount needs a current customer whose category is in its
			// list.
			discounts.RemoveAll(dc => dc.CustomerCategories != null &&
				(MainWindow.SalesScreen.Customer == null || MainWindow.SalesScreen.Customer.CategoryId.HasValue == false || dc.CustomerCategories.Contains(MainWindow.SalesScreen.Customer.CategoryId.Value) == false));
			if (discounts.Count == 0)
				return;

			// Rows with zero quantity, which are waiting to be deleted, take no part in grouping.
			var items = ItemsPanel.Children.OfType<SalesListItem>().Where(si => si.SaleItem != null && si.SaleItem.Quantity > 0).ToArray();
			// Holds the total quantity, per "any for X" discount, of the rows it applies to. Each
			// row counts toward the first discount that applies to it.
			var itemCounts = new Dictionary<Discount, decimal>();
			foreach (var item in items)
			{
				var discount = discounts.FirstOrDefault(d => d.AppliesToProduct(item.SaleItem.GetProduct()));
				if (discount != null)
				{
					// DiscountAmount is the group size. A size of zero is skipped because it would
					// divide by zero in ApplyDiscountTo and never reduce the count below.
					if (discount.DiscountAmount == 0)
						continue;

					if (!itemCounts.ContainsKey(discount))
						itemCounts.Add(discount, 0);
					itemCounts[discount] += item.SaleItem.Quantity;

					// clear any previous 'x for y' discounts
					foreach (var i in items.Where(i =>
						i.SaleItem.Quantity > 0 &&
						(i.SaleItem.DiscountType == ProductDiscountType.Amount ||
						(i.SaleItem.DiscountType == ProductDiscountType.None && i.SaleItem.DiscountAmount == 0)) &&
						discount.AppliesToProduct(i.SaleItem.GetProduct())))
					{
						i.SaleItem.SetDiscount(ProductDiscountType.None, 0);
						i.SaleItem.DiscountedXForYQuantity = 0;
					}
				}
			}

			// Each pass takes one group off the discount's count and applies the discount; a count
			// below the group size drops the discount. With group size 3 and count 7, two passes
			// run (7→4→1) before it is removed.
			while (itemCounts.Count > 0)
			{
				var d = itemCounts.First();
				if (d.Value < d.Key.DiscountAmount)
				{
					itemCounts.Remove(d.Key);
					continue;
				}

				// Apply discount
				itemCounts[d.Key] -= d.Key.DiscountAmount;
				ApplyDiscountTo(d.Key, items.Where(i => d.Key.AppliesToProduct(i.SaleItem.GetProduct())).ToArray());
			}
		}
		/// <summary>
		/// split is the unit price inside a group; with 3 for 24 it is 8. Rows are collected as
		/// candidates until they hold at least y undiscounted units, and then y units are
		/// discounted one at a time from the first candidate. A single call keeps forming groups
		/// while enough units remain. Rows already fully grouped are skipped.
		/// </summary>
		void ApplyDiscountTo(Discount discount, SalesListItem[] items)
		{
			decimal y = discount.DiscountAmount;
			decimal split = discount.AnyForPrice / discount.DiscountAmount;
			List<SalesListItem> discountableCandidates = new List<SalesListItem>();
			decimal roundingErrors = 0; // in case a discount cannot be divided over the items qty
			SalesListItem lastDiscounted = null;
			foreach (var item in items)
			{
				if (item.SaleItem.DiscountedXForYQuantity == item.SaleItem.Quantity)
					continue; // this item's alr been entirely discounted

				discountableCandidates.Add(item);
				if (discountableCandidates.Sum(candidate => candidate.SaleItem.Quantity - candidate.SaleItem.DiscountedXForYQuantity) < y)
					continue; // not yet enough for the 'y' quantity

				for (int i = 0; i < y; i++)
				{
					var si = discountableCandidates.FirstOrDefault();
					if (si == null)
						break;

					// The row's discount is recomputed and replaced rather than added to: (price -
					// split) times the grouped fraction of its quantity. With price 10, split 8
					// and quantity 3, the amounts after each unit are 0.67, 1.33 and 2.
					var qDiff = si.SaleItem.Quantity - si.SaleItem.DiscountedXForYQuantity - 1;
					var qDiffPerc = (si.SaleItem.Quantity - qDiff) / si.SaleItem.Quantity;
					var q = si.SaleItem.Price - split;
					var dAmt = ZenbeNia.Api.Finance.Round(q * qDiffPerc);
					// Keeps a running total of the difference between rounded and exact amounts.
					roundingErrors += ZenbeNia.Api.Finance.Round(dAmt) - q * qDiffPerc;
					si.SaleItem.SetDiscount(ProductDiscountType.Amount, dAmt);
					si.RefreshUi();
					si.SaleItem.DiscountedXForYQuantity += 1;
					if (si.SaleItem.DiscountedXForYQuantity >= si.SaleItem.Quantity)
						discountableCandidates.Remove(si);
					lastDiscounted = si;
				}
			}
			// The accumulated rounding difference, spread over the row's quantity, is taken off
			// the last discounted row.
			if (roundingErrors != 0 && lastDiscounted != null)
			{
				lastDiscounted.SaleItem.SetDiscount(ProductDiscountType.Amount, ZenbeNia.Api.Finance.Round(lastDiscounted.SaleItem.DiscountAmount - (roundingErrors / lastDiscounted.SaleItem.Quantity)));
				lastDiscounted.RefreshUi();
			}
		}
		/// <summary>
		/// Replaces all rows without animation and then runs change processing once at the end.
		/// </summary>
		internal void LoadFromSale(Sale sale)
		{
			_blockItemsChanged = true;
			ItemsPanel.Children.Clear();
			foreach (var item in sale.Items)
				CreateAndAddSaleListItem(new SaleItemViewModel(item), false);
			_blockItemsChanged = false;
			OnItemsChanged();
		}
		/// <summary>
		/// Replaces all rows with no discount recalculation and no ItemsChanged event.
		/// </summary>
		internal void SetItems(List<SaleItem> items)
		{
			_blockItemsChanged = true;
			ItemsPanel.Children.Clear();
			foreach (var item in items)
			{
				CreateAndAddSaleListItem(new SaleItemViewModel(item), false);
			}
			_blockItemsChanged = false;
		}
		/// <summary>
		/// Matches rows to items by reference: matching rows are refreshed, missing items get new
		/// rows, and rows whose item is absent are removed. No change processing runs.
		/// </summary>
		internal void RefreshSetItems(List<SaleItem> items)
		{
			_blockItemsChanged = true;
			foreach (var item in items)
			{
				// existing item?
				var exiting = ItemsPanel.Children.Cast<SalesListItem>().FirstOrDefault(s => s.SaleItem == item);
				if (exiting != null)
				{
					exiting.RefreshUi();
					continue;
				}
				// new item?
				CreateAndAddSaleListItem(new SaleItemViewModel(item), false);
			}
			// deleted items?
			foreach (var child in ItemsPanel.Children.Cast<SalesListItem>().ToArray())
			{
				if (items.Any(i => i == child.SaleItem) == false)
					ItemsPanel.Children.Remove(child);
			}
			_blockItemsChanged = false;
		}
		public SalesListItem AddNewSaleItem(SaleItem saleItem)
		{
			var created = CreateAndAddSaleListItem(new SaleItemViewModel(saleItem), true);
			OnItemsChanged();
			return created;
		}
		/// <summary>
		/// When not blocked, CreateAndAddSaleListItem has already run change processing; while
		/// blocked, this returns null.
		/// </summary>
		public SalesListItem AddSaleItem(SaleItem saleItem)
		{
			return CreateAndAddSaleListItem(new SaleItemViewModel(saleItem), true);
		}
		/// <summary>
		/// The row is added to the panel even while blocked; only scrolling, change processing and
		/// the return value are skipped.
		/// </summary>
		SalesListItem CreateAndAddSaleListItem(SaleItemViewModel saleItem, bool animate)
		{
			var salesListItem = new SalesListItem(this, saleItem, animate);
			ItemsPanel.Children.Add(salesListItem);

			if (_blockItemsChanged == true)
				return null;

			root.ScrollToBottom();
			OnItemsChanged();
			return salesListItem;
		}
		public void NewSale()
		{
			ItemsPanel.Children.Clear();
			OnItemsChanged();
		}
		/// <summary>
		/// Change processing runs at once, and again as each zero-quantity row finishes its
		/// deletion animation and is removed.
		/// </summary>
		internal void SaleItemQuantityChanged()
		{
			// Items that are no longer in this sale.
			var deleted = new List<SalesListItem>();
			foreach (SalesListItem item in ItemsPanel.Children)
			{
				if (item.SaleItem.Quantity == 0)
					deleted.Add(item);
			}
			foreach (var item in deleted)
			{
				item.PlayDeletedAnimation(() =>
				{
					ItemsPanel.Children.Remove(item);
					OnItemsChanged();
				});
			}

			OnItemsChanged();
		}
		/// <summary>
		/// Each currently applicable customers-only discount overwrites the discount on every item
		/// it covers, so a later discount in the list wins for the same item. With no customer set,
		/// only change processing runs, and discounts already set stay.
		/// </summary>
		public void NotifyCustomerChanged()
		{
			if (MainWindow.SalesScreen.Customer != null)
			{
				var customerDiscounts = MainWindow.SalesScreen.Products?.Discounts?.Where(dc => dc.CustomersOnly == true && dc.AnyForX == false && dc.XthFree == false) ?? Enumerable.Empty<Discount>();
				foreach (var customerDiscount in customerDiscounts.Where(d => d.AppliesNow))
				{
					foreach (var item in Items)
					{
						if (customerDiscount.AppliesToProduct(item.GetProduct()) == false)
							continue;
						if (customerDiscount.PercentDiscount)
							item.SetDiscount(ProductDiscountType.Percent, customerDiscount.DiscountAmount);
						else
							item.SetDiscount(ProductDiscountType.Amount, customerDiscount.DiscountAmount);
						UpdateSaleItem(item);
					}
				}
			}
			OnItemsChanged();
		}
		internal void ClearAll()
		{
			ItemsPanel.Children.Clear();
			OnItemsChanged();
		}

		/// <summary>
		/// A combo replaces existing lines only when every component is matched by a distinct
		/// undiscounted item with quantity 1 and no selected types. Each match removes one entry
		/// from the working list, so a component listed twice needs two items. Matched rows are
		/// removed from the panel directly, and the combo is then added through AddProduct at
		/// quantity 1 and the combo price, which may still show dialogs.
		/// </summary>
		internal void DetectCombos(int? staffId)
		{
			var combos = ProductSync.Products?.Combos ?? new List<Product>();
			foreach (var combo in combos)
			{
				var comboProducts = Product.GetComboProducts(combo, ProductSync.Products.Items);
				if (comboProducts.Count < 1)
					continue;

				// Working list that shrinks as parts are matched, while comboProducts keeps the
				// full count for the final check.
				var comboProductsUpdated = Product.GetComboProducts(combo, ProductSync.Products.Items);
				var allPartsMatched = new List<SaleItem>();
				foreach (var item in Items)
				{
					foreach (var product in comboProducts)
					{
						if (product.ID == item.ProductID &&
							item.Quantity == 1 &&
							item.SelectedTypes.Count == 0 &&
							item.DiscountAmount == 0)
						{
							if (comboProductsUpdated.Contains(product) && !allPartsMatched.Contains(item))
							{
								comboProductsUpdated.Remove(product);
								allPartsMatched.Add(item);
							}
						}
					}
				}

				if (comboProductsUpdated.Count == 0 && allPartsMatched.Count == comboProducts.Count)
				{
					foreach (var i in allPartsMatched)
					{
						SalesListItem sItem = null;
						foreach(SalesListItem item in ItemsPanel.Children)
						{
							if(item.SaleItem == i)
							{
								sItem = item;
								break;
							}
						}
						if(sItem == null)
						{
							break;
						}
						ItemsPanel.Children.Remove(sItem);
					}
					// The row removals above trigger no change processing by themselves; the add
					// chain runs it when the combo row is created.
					AddProduct(combo, new Product.ProductType[] { }, null, 1, combo.Price, staffId, null);
				}
			}
		}
		/// <summary>
		/// Hides the action buttons on every row.
		/// </summary>
		public void HideAllItemsButtons()
		{
			foreach (var item in ItemsPanel.Children)
			{
				((SalesListItem)item).ActionsGridVisible = false;
			}
		}
		/// <summary>
		/// Refreshes the row that holds this exact item, if there is one, without running change
		/// processing.
		/// </summary>
		internal void UpdateSaleItem(SaleItem item)
		{
			var existing = ItemsPanel.Children.Cast<SalesListItem>().FirstOrDefault(s => s.SaleItem == item);
			if (existing != null)
				existing.RefreshUi();
		}
	}
}
