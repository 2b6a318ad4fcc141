/*
 * Maps the discount dialog's controls onto IChangeSaleDiscountView: a discount box, a
 * discount-or-surcharge radio group, and cancel, remove-discount and accept buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;

namespace ZenbeNia.Windows.Views.Sales
{
    public partial class DiscountView : IChangeSaleDiscountView
    {
        public DiscountView()
        {
            InitializeComponent();
        }

        public IButton Cancel => btnCancel;
        public IButton RemoveDiscount => btnRemoveDiscount;
        public IButton Accept => btnAccept;
        public ITextBox Discount => txtDiscount;
        public IRadioGroup DiscountSurcharge => rgDiscountSurcharge;
    }
}
