/*
 * Code-behind for a dialog that exposes two list views, From and To, and accept and cancel buttons
 * through ITableItemTransferView.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;

namespace ZenbeNia.Windows.Views.Sales.Tables
{
    /// <summary>
    /// Interaction logic for TableItemTransfer.xaml
    /// </summary>
    public partial class TableItemTransfer : DialogView, ITableItemTransferView
    {
        public TableItemTransfer()
        {
            InitializeComponent();
        }

        public IButton Cancel => btnCancel;

        public IButton Accept => btnAccept;

        public IListView From => lvFrom;

        public IListView To => lvTo;
    }
}
