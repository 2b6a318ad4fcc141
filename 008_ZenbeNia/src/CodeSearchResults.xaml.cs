/*
 * Displays product search results by filling root with one CodeSearchResultItem per product and
 * showing noProductsFound when nothing was added. Load replaces the whole list each time,
 * ResultCount reports on the last list given to it, and setting Foreground also recolours the
 * pathInfo shape of the items currently shown.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace ZenbeNia
{
	public partial class CodeSearchResults : UserControl
	{
		List<Product> _products;

		public CodeSearchResults()
		{
			InitializeComponent();
		}

		public int ResultCount
		{
			get
			{
				// Returns -1 before any Load or after Load(null), which tells "no list yet" apart
				// from a search that found 0 products.
				if (_products == null)
					return -1;

				return _products.Count;
			}
		}

        internal void Load(List<Product> products)
        {
            _products = products;

            root.Children.Clear();
            if (_products != null)
            {
                foreach (var product in _products)
                {
                    root.Children.Add(new CodeSearchResultItem(product));
                }
            }
            // Handles both a null and an empty list, since either one leaves root without
            // children.
            noProductsFound.Visibility = VisualHelpers.BoolToVisible(root.Children.Count == 0);
        }

        public System.Windows.Media.Brush Foreground
        {
            get { return base.Foreground; }
            set 
            { 
                base.Foreground = value;
                // Without override this hides the inherited property, so it only runs when set
                // through a CodeSearchResults reference. Any brush other than Brushes.Black gives
                // white fills.
                if (this.Foreground == System.Windows.Media.Brushes.Black)
                {
                    foreach (var csiMB in root.Children)
                    {
                        if (csiMB is CodeSearchResultItem)
                        {
                            (csiMB as CodeSearchResultItem).pathInfo.Fill = System.Windows.Media.Brushes.Black;
                        }
                    }
                }
                else
                {
                    foreach (var csiMB in root.Children)
                    {
                        if (csiMB is CodeSearchResultItem)
                        {
                            (csiMB as CodeSearchResultItem).pathInfo.Fill = System.Windows.Media.Brushes.White;
                        }
                    }
                }
            }
        }
    }
}
