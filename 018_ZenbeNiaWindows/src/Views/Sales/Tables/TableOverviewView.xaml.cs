using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Windows.Views.Sales.Tables
{
    /// <summary>
    /// The open tables from the master till, with their totals and guests.
    /// </summary>
    public partial class TableOverviewView : DialogView, ITableOverviewView
    {
        public TableOverviewView()
        {
            InitializeComponent();
        }

        public IButton Back => btnBack;
        public IButtonContextMenu Sort => btnSort;
        public ILabelTextBlock OpenTables => ltbOpenTables;
        public ILabelTextBlock OpenBalance => ltbOpenBalance;
        public ILabelTextBlock Paid => ltbPaid;
        public ILabelTextBlock Outstanding => ltbOutstanding;
        public ILabelTextBlock TotalGuests => ltbTotalGuests;
        public ILabelTextBlock AverageSpend => ltbAverageSpend;

        public void ShowItems(List<TableListItemViewModel> items)
        {
            // A List raises no change events, so later edits to the same list are not shown; call
            // ShowItems again with the new items.
            UpdateUi(() => lvTables.ItemsSource = items);
        }
    }
}
