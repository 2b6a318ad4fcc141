/*
 * Declares the dialog for moving items between tables, with from and to lists, accept and cancel.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Tables
{
    public interface ITableItemTransferView : IView
    {
        IButton Cancel { get; }
        IButton Accept { get; }
        IListView From { get; }
        IListView To { get; }
    }
}
