/*
 * Gives IExchangePart1View the first exchange step's item list (lvFirst) and its cancel button,
 * both declared in XAML.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;

namespace ZenbeNia.Windows.Views.Sales.Refund
{
    public partial class ExchangePart1View : DialogView, IExchangePart1View
    {
        public ExchangePart1View()
        {
            InitializeComponent();
        }

        public IButton Cancel => btnCancel;
        public IListView Items => lvFirst;
    }
}
