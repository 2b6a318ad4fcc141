/*
 * Exposes the item discount dialog's controls to IChangeItemDiscountView: the discount-type radio
 * group, the amount box, the allow-sale-discount checkbox, and the cancel, accept and remove
 * buttons. No value checking happens in this class.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Windows.Controls;

namespace ZenbeNia.Windows.Views.Sales.SaleItem
{
    public partial class ItemDiscountView : DialogView, IChangeItemDiscountView
    {
        public ItemDiscountView()
        {
            InitializeComponent();
        }

        public IRadioGroup DiscountType => rgDiscountType;
        public ITextBox DiscountAmount => txtDiscountAmount;
        public IButton Cancel => btnCancel;
        public IButton Accept => btnAccept;
        public IButton Remove => btnRemove;
        public ICheckBox SaleDiscount => cbAllowSaleDiscount;

    }
}
