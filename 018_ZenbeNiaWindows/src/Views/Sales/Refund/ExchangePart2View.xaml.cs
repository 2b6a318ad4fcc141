/*
 * Exposes the second exchange step's search box, results list and cancel button to
 * IExchangePart2View. The class itself performs no searching or filtering.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;

namespace ZenbeNia.Windows.Views.Sales.Refund
{
    public partial class ExchangePart2View : DialogView, IExchangePart2View
    {
        public ExchangePart2View()
        {
            InitializeComponent();
        }

        public ITextBox Search => txtSearch;
        public IListView Results => lvResults;
        public IButton Cancel => btnCancel;

    }
}
