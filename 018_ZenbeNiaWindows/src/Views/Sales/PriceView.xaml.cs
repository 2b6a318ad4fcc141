/*
 * A dialog that exposes its price text box, accept/cancel buttons, option text and three price
 * buttons through IChangePriceView, so other code can drive them without WPF types.
 */
using Microsoft.Win32;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using System.Windows;

namespace ZenbeNia.Windows.Views.Sales
{
    public partial class PriceView : DialogView, IChangePriceView
    {
        public PriceView()
        {
            InitializeComponent();
            // Selecting the text once the dialog loads means the first keystroke replaces the
            // current price.
            Loaded += (s, e) => txtPrice.SelectAll();
        }

        public ITextBox Price => txtPrice;
        public IButton Accept => btnAccept;
        public IButton Cancel => btnCancel;
        public ITextBlock PlusOptions => txtPlusOptions;
        public IButton Standard => btnStandard;
        public IButton Cost => btnCost;
        public IButton Wholesale => btnWholesale;
    }
}
