/*
 * Declares the table overview, which shows figures for open tables, open balance, paid,
 * outstanding, guests and average spend. It also has a sort menu and a back button, and its list
 * is filled from view models.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Sales.Tables
{
    public interface ITableOverviewView : IView
    {
        IButton Back { get; }

        IButtonContextMenu Sort { get; }
        ILabelTextBlock OpenTables { get; }
        ILabelTextBlock OpenBalance { get; }
        ILabelTextBlock Paid { get; }
        ILabelTextBlock Outstanding { get; }
        ILabelTextBlock TotalGuests { get; }
        ILabelTextBlock AverageSpend { get; }

        void ShowItems(List<TableListItemViewModel> items);
    }
}
