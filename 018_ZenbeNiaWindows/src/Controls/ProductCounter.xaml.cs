/*
 * Shows a product quantity badge whose Count setter compares each new value with the last one,
 * then hides it at zero, updates the existing text, or swaps a new text block into accContent. The
 * control starts collapsed.
 */
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for ProductCounter.xaml
    /// </summary>
    public partial class ProductCounter : UserControl
    {
        /// <summary>
        /// Last count applied; it is null until the first set, which has its own branch.
        /// </summary>
        private decimal? _lastTotal;

        public ProductCounter()
        {
            InitializeComponent();
            Visibility = Visibility.Collapsed;
        }

        public decimal? Count
        {
            get { return _lastTotal; }
            set
            {
                // Setting null throws here, so callers must pass a value.
                var total = value.Value;
                // Repeating the same count changes nothing.
                if (_lastTotal == total)
                {
                    return;
                }
                
                if (total == 0)
                {
                    _lastTotal = total;
                    txtQuantity.Text = total.ToStringTrimTrailingZerosV2();
                    userControl.SetVisibility(false);
                    return;
                }
                
                // Going from 0 to 1 reuses the existing text block instead of building a new one.
                if (_lastTotal == 0 && total == 1)
                {
                    _lastTotal = total;
                    txtQuantity.Text = GetText(total);
                    userControl.SetVisibility(true);
                    return;
                }
                
                if (_lastTotal == null)
                {
                    txtQuantity.Text = GetText(total);
                    _lastTotal = total;
                    userControl.SetVisibility(total > 0);
                    return;
                }

                // Any other change, such as 3 to 4, builds a fresh block with this control's font
                // size and places it in accContent.
                txtQuantity = new TextBlock
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Text = GetText(total),
                    FontSize = FontSize,
                };
                accContent.Content = txtQuantity;
                _lastTotal = total;
                userControl.SetVisibility(true);

            }
        }

        private string GetText(decimal total)
        {
            // Counts above 99 show a fixed label, so 100 displays as 99+.
            return total <= 99 ? total.ToStringTrimTrailingZerosV2() : "99+";
        }

     
    }
      
}
