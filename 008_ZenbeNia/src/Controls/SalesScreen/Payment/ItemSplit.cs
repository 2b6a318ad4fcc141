/*
 * Lets the user pick which sale items, and how many of each, to pay for as one part of a split
 * bill, and hands the chosen rows back through a callback. ShowAsync stores the discount, the
 * callbacks and the row view models, then calls three refresh methods. The checked state and
 * PayingFor on those shared rows drive both the running totals and the two lists, unselected and
 * selected. Each click handler changes one piece of that state and re-runs the refresh methods it
 * affects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZenbeNia.Api;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesScreen.Payment
{
    public partial class ItemSplit
    {
        private int _discountPercent;
        private Action<SplitItemSelectionViewModel[]> _accept;
        private Action _cancel;
        private bool _showPaidItems;

        private bool _groupSplitItems = true;
        private SplitItemSelectionViewModel[] _saleItems;
        private SolidColorBrush _red;
        private SolidColorBrush _green;

        public ItemSplit()
        {
            InitializeComponent();
            // Both brushes are looked up once; if either resource is missing or is not a
            // SolidColorBrush, construction fails.
            _red = System.Windows.Application.Current.Resources["ActionButtonRed"] as SolidColorBrush ?? throw new Exception();
            _green = System.Windows.Application.Current.Resources["ActionButtonGreen"] as SolidColorBrush ?? throw new Exception();
        }

        public void ShowAsync(int discountPercent, List<SaleItem> saleItems, Action<SplitItemSelectionViewModel[]> accept, Action cancel)
        {
            // The popup is shown before its state is filled in; every control is refreshed by the
            // three calls at the end of this method.
            base.Show(null, null);

            _discountPercent = discountPercent;
            _accept = accept;
            _cancel = cancel;
            _showPaidItems = false;

            // Only items with a positive PriceWithOptions become rows, so zero-priced items can
            // never be selected or counted.
            _saleItems = saleItems
                .Where(i => i.PriceWithOptions > 0)
                .Select(i => new SplitItemSelectionViewModel(i))
                .ToArray();

            // The Show Paid toggle only appears when at least one row is already paid.
            ShowPaidItemsButton.Visibility = _saleItems.Any(i => i.IsPaid).BoolToVisible();

            UpdateTotals();
            UpdateSplitButtons();
            UpdateSplitItemsLists();
        }

        private void CancelItemSplit_Click(object sender, RoutedEventArgs e)
        {
            _cancel?.Invoke();
            Close();
        }

        private void AcceptItemSplit_Click(object sender, RoutedEventArgs e)
        {
            var items = _saleItems.Where(i => i.IsChecked).ToArray();
            if (items.Length == 0)
            {
                ErrorMessageBox.ShowAsync("Error", "Please select items", null);
                return;
            }

            _accept?.Invoke(items);
            Close();
        }

        private void UpdateTotals()
        {
            // Each checked row is copied with Quantity set to PayingFor, so totals reflect the
            // part being paid now. The query is lazy and is re-run by each of the three calls
            // below.
            var saleItemsToRunOn = _saleItems.Where(i => i.IsChecked).Select(i => new SaleItem(i.SaleItem) {Quantity = i.PayingFor});
            var count = saleItemsToRunOn.Sum(i => i.Quantity);
            var total = Finance.GetSaleTotal(saleItemsToRunOn, 0, 0m);
            // This is the discount amount, not a discounted total. If the undiscounted total is
            // 100 and the discounted one is 90, it is 10, shown as "-10" in red, and the second
            // line shows 100 - 10 = 90. A negative value means a surcharge and is shown with "+"
            // in green.
            var totalWithDiscount = total - Finance.GetSaleTotal(saleItemsToRunOn, _discountPercent, 0m);

            ItemSplitTotal.Text = Finance.Format(total);
            ItemSplitTotalCount.Text = count.ToStringTrimTrailingZeros() + " item" + (count == 1 ? "" : "s");
            AcceptItemSplit.IsEnabled = _saleItems.Any(i => i.IsChecked);
            // At zero both discount lines collapse and the label and colour keep their previous
            // values.
            ItemSplitDiscountTotal.Visibility = totalWithDiscount != 0 ? Visibility.Visible : Visibility.Collapsed;
            ItemSplitWithDiscountTotal.Text = Finance.Format(total - totalWithDiscount);
            ItemSplitWithDiscountTotal.Visibility = totalWithDiscount != 0 ? Visibility.Visible : Visibility.Collapsed;

            if (totalWithDiscount > 0)
            {
                ItemSplitDiscountTotal.Text = "-" + Finance.Format(totalWithDiscount);
                ItemSplitDiscountTotal.Foreground = _red;
                DiscountSurchageLabel.Text = "Discount";
            }
            else if (totalWithDiscount < 0)
            {
                ItemSplitDiscountTotal.Text = "+" + Finance.Format(-totalWithDiscount);
                ItemSplitDiscountTotal.Foreground = _green;
                DiscountSurchageLabel.Text = "Surcharge";
            }
        }

        private void ItemToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // The row's view model comes from the clicked element's DataContext.
            var customPrice = (sender as FrameworkElement).DataContext as SplitItemSelectionViewModel;
            // Paid rows cannot be moved between lists.
            if (customPrice.IsPaid)
            {
                ErrorMessageBox.ShowAsync("Error", "Item is already paid for.", null);
                return;
            }

            customPrice.IsChecked = !customPrice.IsChecked;
            UpdateTotals();

            UpdateSplitItemsLists();
        }

        private void QuantityButton_Click(object sender, RoutedEventArgs e)
        {
            var customPrice = (sender as FrameworkElement).DataContext as SplitItemSelectionViewModel;
            // The dialog works on the same row object; when it accepts, the callback refreshes the
            // lists and the totals.
            ItemSplitQuantityDialog.ShowAsync(customPrice, AcceptItemSplitQunatity);
        }

        private void AcceptItemSplitQunatity()
        {
            UpdateSplitItemsLists();
            UpdateTotals();
        }

        private void UpdateSplitItemsLists()
        {
            var unselectedItems = _saleItems.Where(i => !i.IsChecked);
            var selectedItems = _saleItems.Where(i => i.IsChecked);

            // ConvertGroup marks the first row of each group with a header, so old headers are
            // cleared first. Otherwise, after a toggle or an ungroup, rows would keep stale
            // headers.
            foreach (var item in _saleItems)
                item.Header = string.Empty;

            if (_groupSplitItems)
            {
                // Grouping runs before paid rows are filtered out, so headers are assigned among
                // all rows of each list.
                unselectedItems = GroupItems(unselectedItems);
                selectedItems = GroupItems(selectedItems);
            }

            if (!_showPaidItems)
            {
                unselectedItems = unselectedItems.Where(i => !i.IsPaid).ToArray();
                selectedItems = selectedItems.Where(i => !i.IsPaid).ToArray();
            }

            // Borders depend on the Header values, which are only set once the grouped sequence is
            // enumerated. The ToArray inside UpdateBorder, or the paid filter above, forces that
            // before borders are computed.
            UpdateBorder(unselectedItems);
            UpdateBorder(selectedItems);

            SplitSaleItems.ItemsSource = unselectedItems;
            SplitSaleItemsSelected.ItemsSource = selectedItems;
        }

        /// <summary>
        /// Sets a separator border below every row except the last. When grouped, a row keeps its
        /// border, with a margin, only if the next row has no header. For grouped rows [A "Drinks",
        /// B, C "Food"], A gets border and margin, B gets none because C starts a group, and C gets
        /// none because it is last.
        /// </summary>
        private void UpdateBorder(IEnumerable<SplitItemSelectionViewModel> items)
        {
            var x = items.ToArray();
            if (x.Length == 0)
                return;
            if (x.Length == 1)
            {
                x[0].HasBorder = false;
                x[0].HasBorderMargin = false;
            }
            else
            {
                for (var i = 0; i < x.Length; i++)
                {
                    x[i].HasBorder = i != x.Length - 1;
                    if (x[i].HasBorder && _groupSplitItems)
                    {
                        if (x.Length > i + 1 && string.IsNullOrEmpty(x[i + 1].Header))
                        {
                            x[i].HasBorderMargin = true;
                        }
                        else
                        {
                            x[i].HasBorder = false;
                            x[i].HasBorderMargin = false;
                        }
                    }
                    else
                    {
                        x[i].HasBorderMargin = false;
                    }
                }
            }
        }

        private IEnumerable<SplitItemSelectionViewModel> GroupItems(IEnumerable<SplitItemSelectionViewModel> unselectedItems)
        {
            // Rows with no parent category fall into Other, and groups are ordered by SortOrder.
            // GroupBy keeps the rows' original order within each group, and OrderBy is stable.
            return unselectedItems
                .GroupBy(i => i.SaleItem.GetProductCategoryParent() ?? ProductCategory.Other).OrderBy(g => g.Key.SortOrder)
                .SelectMany(i => ConvertGroup(i.Key, i));
        }

        private IEnumerable<SplitItemSelectionViewModel> ConvertGroup(ProductCategory key, IEnumerable<SplitItemSelectionViewModel> enumerator)
        {
            // ConvertGroup is not an iterator, so the header is set as soon as SelectMany reaches
            // the group.
            var item = enumerator.FirstOrDefault();
            if (item != null)
            {
                item.Header = key?.Name ?? ProductCategory.Other.Name;
            }

            return enumerator;
        }

        private void GroupItems_Click(object sender, RoutedEventArgs e)
        {
            // Grouping does not change the selection, so the totals are not recomputed.
            _groupSplitItems = !_groupSplitItems;
            UpdateSplitButtons();
            UpdateSplitItemsLists();
        }

        private void UpdateSplitButtons()
        {
            // Each label names the action the button will take next.
            ShowPaidItemsButton.Content = _showPaidItems ? "Hide Paid" : "Show Paid";
            GroupItemsButton.Content = _groupSplitItems ? "Ungroup" : "Group";
        }

        private void ShowPaidItems_Click(object sender, RoutedEventArgs e)
        {
            _showPaidItems = !_showPaidItems;
            UpdateSplitButtons();
            UpdateSplitItemsLists();
            UpdateTotals();
        }
    }
}
