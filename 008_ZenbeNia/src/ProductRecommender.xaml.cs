/*
 * Offers the products recommended for a product and reports the ones the user picks through a
 * callback. The recommendations are read from `SettingsData` in the form "r=12,34": the text after
 * "r=" is split on commas, parsed as product ids and looked up, and missing or deprecated products
 * are dropped. If there is nothing to show, the input is malformed or parsing fails, the callback
 * gets an empty array and the dialog never opens. Otherwise, tapping a product toggles its
 * selection, and closing passes either the selected products or an empty array.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Controls.General;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.ViewModels;

namespace ZenbeNia
{
	public partial class ProductRecommender
	{
		private Action<Product[]> _done;
		private RecommenedProductViewModel[] _products;

		public ProductRecommender()
		{
			InitializeComponent();
		}

		internal void Show(Product product, Action<Product[]> done)
		{
			if (product == null || !product.Recommendations || string.IsNullOrEmpty(product.SettingsData) || !product.SettingsData.StartsWith("r="))
			{
				done(new Product[0]);
				return;
			}

			_done = done;
			try
			{
				// A non-numeric id makes `int.Parse` throw, which the catch below turns into an
				// empty result.
				var recommended = product.SettingsData.Substring(2).Split(',').Select(s => int.Parse(s)).Select(p => Lookup.ProductFromProductId(p)).Where(p => p != null && !p.Deprecated).ToArray();
				if (recommended.Length == 0)
				{
					done(new Product[0]);
					return;
				}
				
				_products = recommended.Select(p => new RecommenedProductViewModel(p)).ToArray();
				RecommendedProducts.ItemsSource = _products;
			}
			catch
			{
				done(new Product[0]);
				return;
			}

			UpdateAddToSaleButton();
			Show();
		}

		private void UpdateAddToSaleButton()
		{
			// Only one of the two buttons is visible at a time: Done while nothing is checked, Add
			// To Sale once anything is.
			DoneButton.Visibility = VisualHelpers.BoolToVisible(_products.All(p => !p.Checked));
			AddToSaleButton.Visibility = VisualHelpers.BoolToVisible(_products.Any(p => p.Checked));
		}

		private void DoneButton_Click(object sender, RoutedEventArgs e)
		{
			Close(new Product[0]);
		}

		private void Close(Product[] result)
		{
			// The callback is handed to the base `Close`, which decides when to run it.
			base.Close(() => _done(result));
		}

		private void AddToSaleButton_Click(object sender, RoutedEventArgs e)
		{
			Close(_products.Where(p => p.Checked).Select(p => p.Product).ToArray());
		}

		private void ProductButton_Click(object sender, RoutedEventArgs e)
		{
			var product = (sender as FrameworkElement).DataContext as RecommenedProductViewModel;
			product.Checked = !product.Checked;
			UpdateAddToSaleButton();
		}
	}
}
