/*
 * Binds one cell of a custom product grid to its data. BindTo sets the fill, label, margin, corner
 * rounding and grid row and column, and resolves an optional product id to a product. A click
 * raises Clicked with that product only when one was resolved, so cells without a product ignore
 * clicks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesScreen.ProductSelector.CustomGrid
{
	public partial class CustomGridButton
	{
		private Product _product;
		private CustomGridButtonData _data;

		public event Action<Product> Clicked;

		public CustomGridButton()
		{
			InitializeComponent();
			Click += CustomGridButton_Click;
		}

		private void CustomGridButton_Click(object sender, RoutedEventArgs e)
		{
			if (_product != null)
			{
				Clicked?.Invoke(_product);
			}
		}

		public void BindTo(CustomGridButtonData button)
		{
			_data = button;
			BackgroundRect.Fill = VisualHelpers.IntToBrush(button.Color);
			LabelText.Text = button.Label;
			BackgroundRect.Margin = button.Settings.HasFlag(CustomGridButtonSettings.Margin) ? new Thickness(2) : new Thickness(0);
			BackgroundRect.RadiusX = button.Settings.HasFlag(CustomGridButtonSettings.Rounded) ? 4 : 0;
			BackgroundRect.RadiusY = button.Settings.HasFlag(CustomGridButtonSettings.Rounded) ? 4 : 0;
			Grid.SetRow(this, button.Row);
			Grid.SetColumn(this, button.Column);
			if (_data.ProductId.HasValue)
			{
				_product = Lookup.ProductFromProductId(_data.ProductId.Value);
			}
			// The stored label wins, and the product name is used only when that label is null or
			// empty.
			if (_product != null && string.IsNullOrEmpty(button.Label))
			{
				LabelText.Text = _product.Name;
			}

			// The background effect is shown only for cells tied to a product.
			BackgroundEffectContainer.Visibility = VisualHelpers.BoolToVisible(_product != null);
		}

		internal void Update()
		{
		}
	}
}
