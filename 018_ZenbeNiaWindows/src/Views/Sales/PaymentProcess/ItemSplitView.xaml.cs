/*
 * Presents the item-split dialog to IItemSplitView as accept and cancel buttons, an item list,
 * left and right total text blocks, and a show/hide button pair. The class holds no split logic
 * itself.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;

namespace ZenbeNia.Windows.Views.Sales.PaymentProcess
{
    public partial class ItemSplitView : DialogView, IItemSplitView
    {
        public ItemSplitView()
        {
            InitializeComponent();
        }

        public IButton Accept => btnAccept;
        public IButton Cancel => btnCancel;
        public ITextBlock ItemsTotalLeft => txtItemsTotalLeft;
        public ITextBlock ItemsTotalRight => txtItemsTotalRight;
        public IListView Items => lvItems;
        public IButton ShowPaid => btnShow;
        public IButton HidePaid => btnHide;
    }
}
