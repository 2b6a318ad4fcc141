/*
 * Edits an existing combo product or builds a new one from a name, code, price, sales-screen flag
 * and a list of member products. Each Show overload fills the form, passes _result by reference to
 * VisualHelpers.ShowDialog, and reads it afterwards. If it is true, UpdateData writes the form
 * back to a product. The OK handler validates the fields and checks that no other product uses the
 * code before it sets _result. The search panel lists non-combo products from _products and
 * appends the chosen ones to the member list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using ZenbeNia.BusinessLogic;
using System.Windows.Threading;

namespace ZenbeNia
{
	/// <summary>
	/// Interaction logic for ComboEditor.xaml
	/// </summary>
	public partial class ComboEditor : UserControl
	{
		/// <summary>
		/// Set to true by OkButton_Click and to false by CancelButton_Click; both Show overloads
		/// read Value after the dialog call, so it must hold a value by then.
		/// </summary>
		private bool? _result;
		/// <summary>
		/// Null when a new combo is being created; the code check in OkButton_Click skips this
		/// instance so an edited combo can keep its own code.
		/// </summary>
		private Product _editCombo;
		private List<Product> _products;

		public ComboEditor()
		{
			this.InitializeComponent();
			SelectProductContainer.Visibility = Visibility.Collapsed;
		}

		public bool Show(Product editCombo, List<Product> products)
		{
			_editCombo = editCombo;
			_products = products;

			CancelButton.Content = "Update Combo";

			OkButton.Content = "Save";
			OkButton.Tag = Application.Current.Resources["Save"];

			tcMain.SelectedIndex = 0;

			tbName.Text = editCombo.Name;
			tbCode.Text = editCombo.Code;
			ntbPrice.DecimalValue = editCombo.Price;
			ShowOnSalesScreen.IsChecked = editCombo.ShowOnSalesScreen;

			lvProducts.Items.Clear();
            
			foreach (Product product in Product.GetComboProducts(editCombo, products))
			{
				lvProducts.Items.Add(product);
			}

			VisualHelpers.ShowDialog<bool>(this, tbName, ref _result, null, true, true, null, null);

			if (_result.Value)
			{
				UpdateData(editCombo);
			}

			return _result.Value;
		}

		public Product Show(List<Product> products)
		{
			_editCombo = null;
			_products = products;

			CancelButton.Content = "New Combo";

			OkButton.Content = "Add";
			OkButton.Tag = Application.Current.Resources["Add"];

			tcMain.SelectedIndex = 0;

			tbName.Text = string.Empty;
			tbCode.Text = string.Empty;
			// Clears the price through Text rather than DecimalValue, so the box starts empty
			// instead of showing a number.
			ntbPrice.Text = string.Empty;
			ShowOnSalesScreen.IsChecked = false;
			
			lvProducts.Items.Clear();

			VisualHelpers.ShowDialog<bool>(this, tbName, ref _result, null, true, true, null, null);

			if (_result.Value)
			{
				Product newCombo = new Product();
				UpdateData(newCombo);
				return newCombo;
			}

			return null;
		}

		/// <summary>
		/// Rebuilds SettingsData as comma-separated member IDs in list order; members with IDs 3
		/// and 7 give "3,7," and then "3,7". An empty list leaves an empty string.
		/// </summary>
		private void UpdateData(Product combo)
		{
			combo.Name = tbName.Text;
			combo.Code = tbCode.Text;
			combo.Price = ntbPrice.DecimalValue;
			combo.SettingsData = string.Empty;
			combo.Combo = true;
			combo.CountString = "0";
			combo.ShowOnSalesScreen = ShowOnSalesScreen.IsChecked;
            
			foreach (Product product in lvProducts.Items)
			{
				combo.SettingsData += product.ID.ToString() + ",";
			}

			if (combo.SettingsData.EndsWith(","))
			{
				combo.SettingsData = combo.SettingsData.Substring(0, combo.SettingsData.Length - 1);
			}
		}

		private void OkButton_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(tbName.Text))
			{
				ErrorMessageBox.Show("Please enter a name.");
				tbName.Focus();
				return;
			}

			if (string.IsNullOrEmpty(tbCode.Text))
			{
				ErrorMessageBox.Show("Please enter a code.");
				tbCode.Focus();
				return;
			}

			// Zero and negative prices are both rejected.
			if (ntbPrice.DecimalValue <= 0.0m)
			{
				ErrorMessageBox.Show("Please enter a price.");
				ntbPrice.Focus();
				return;
			}

			// Compares against every other product, combos included, so a code is unique across
			// both kinds.
			foreach (Product product in _products)
			{
				if (product != _editCombo)
				{
					if (product.HasCode(tbCode.Text))
					{
						ErrorMessageBox.Show("A product or combo is already using this code.");
						tbCode.Focus();
						return;
					}
				}
			}

			_result = true;
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			_result = false;
		}

		private void AddProductButton_Click(object sender, RoutedEventArgs e)
		{
			SelectProductContainer.Visibility = Visibility.Visible;
			ProductSearch.Focus();
		}

		private void ProductSearch_SearchTextChanged(object sender, EventArgs e)
		{
            if (_products == null)
            {
                return;
            }

            lvProductSearchResults.Items.Clear();

			foreach (Product product in _products)
			{
				if (!product.Combo)
				{
					// Matches the search text case-insensitively against either code or name;
					// combos are skipped, so a combo can't contain another combo.
					if (product.Code.Contains(ProductSearch.Text, StringComparison.OrdinalIgnoreCase) ||
						product.Name.Contains(ProductSearch.Text, StringComparison.OrdinalIgnoreCase))
					{
						lvProductSearchResults.Items.Add(product);
					}
				}
			}
		}

		private void OkProductSearchButton_Click(object sender, RoutedEventArgs e)
		{
			if (lvProductSearchResults.SelectedItems.Count > 0)
			{
				List<Product> lvProductList = new List<Product>();

				foreach (Product product in lvProductSearchResults.SelectedItems)
				{
					lvProductList.Add(product);
				}
				
				// No duplicate check, so the same product can be added twice and its ID then
				// appears twice in SettingsData.
				foreach (Product product in lvProductList)
				{
					lvProducts.Items.Add(product);
				}
			}

			SelectProductContainer.Visibility = Visibility.Collapsed;
		}

		private void CancelProductSearchButton_Click(object sender, RoutedEventArgs e)
		{
			SelectProductContainer.Visibility = Visibility.Collapsed;
		}

		private void DeleteProductButton_Click(object sender, RoutedEventArgs e)
		{
			// Selected items are copied first, because removing an item from Items also removes it
			// from SelectedItems while that collection is being enumerated.
			List<Product> productList = new List<Product>();
			
			if (lvProducts.SelectedItems.Count > 0)
			{
				foreach (Product item in lvProducts.SelectedItems)
				{
					productList.Add(item);
				}
				
				foreach (Product product in productList)
				{
					lvProducts.Items.Remove(product);
				}
			}
		}
	}
}
