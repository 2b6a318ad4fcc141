/*
 * Displays one product search result, bound to the product, showing either its picture or a
 * coloured square chosen from its category. Clicks and info presses are raised through static
 * events that every instance shares. The item itself is the sender, so handlers can read Product.
 */
namespace ZenbeNia {

	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;


	/// <summary>
	/// Code search result item control.
	/// </summary>
	public partial class CodeSearchResultItem : UserControl {

		public static event EventHandler InfoClicked;
		public static event MouseButtonEventHandler Clicked;
		/// <summary>
		/// Set by a press on this item and cleared after the click is raised, so a release that did
		/// not begin here raises nothing.
		/// </summary>
		private bool _mosueDown = false;
		private readonly Product item;

		/// <summary>
		/// Parameterless constructor.
		/// </summary>
		public CodeSearchResultItem()
			: base() {
			InitializeComponent();
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="item">The product/result item.</param>
		public CodeSearchResultItem(Product item)
			: base() {
			this.item = item;

			InitializeComponent();

			this.DataContext = this.item;
			if (!string.IsNullOrEmpty(item.Picture)) {
				// If loading the picture throws, the error is swallowed and the sizing below is
				// skipped.
				try {
					ImageSource.ImageUrl = item.Picture;
          ProductPicture.Width = 30;
          ProductPicture.Height = 30;
          ProductPicture.Opacity = 1.0;
        } catch {
        }
      } else {
        ProductPicture.Width = 32;
        ProductPicture.Height = 32;
        ProductPicture.Opacity = 1.0;
        // The fill comes from the product's category first, then combo, then gift voucher, and
        // otherwise the Other category colour.
        if( item.Category != null ) {
          ProductPicture.Fill = item.Category.ColourBrush;
        } else if (item.Combo) {
          ProductPicture.Fill = ProductCategory.Combo.ColourBrush;
        } else if( item.GiftVoucher ) {
          ProductPicture.Fill = ProductCategory.GiftVouchers.ColourBrush;
        } else {
          ProductPicture.Fill = ProductCategory.Other.ColourBrush;
        }
			}
		}

		/// <summary>
		/// Returns the backing product.
		/// </summary>
		public Product Product {
			get {
				return item;
			}
		}

		private void root_MouseDown(object sender, MouseButtonEventArgs e) {
			_mosueDown = true;
		}

		private void OnClicked(MouseButtonEventArgs e) {
			if (Clicked == null) {
				return;
			}
			Clicked(this, e);
		}

		private void root_MouseUp(object sender, MouseButtonEventArgs e) {
			if (!_mosueDown) {
				return;
			}
			OnClicked(e);
			_mosueDown = false;
		}

		private void InfoButton_Click(object sender, RoutedEventArgs e) {
			if (InfoClicked != null) {
				InfoClicked(this, e);
			}
		}

	}
}
