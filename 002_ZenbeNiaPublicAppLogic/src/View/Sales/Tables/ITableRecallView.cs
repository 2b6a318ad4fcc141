/*
 * Declares the controls of a table-recall screen: paging, overview and back buttons for permanent
 * tables, plus temporary tables with their add button and a mode message and cancel button; Width,
 * Height and SizeChangedEvent report the space the buttons must fit.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Sales.Tables
{
    public interface ITableRecallView : IView
    {
        // Permanent tables
        ITableButton CreateTableButton();

        int Width { get; }

        int Height { get; }

        event EventHandler SizeChangedEvent;

        IButton Back { get; }

        void ClearTables();

        IButton PageLeft { get; }

        IButton PageRight { get; }

        IButton Overview { get; }

        // Temp tables
        IButton AddTempTable { get; }

        ITableButton CreateTempTableButton();

        ITextBlock ModeMessage { get; }

        IButton CancelMode { get; }

        void ClearTempTables();

        bool TempTablesVisible { get; set; }
    }
}
