/*
 * Declares one table on a floor plan; unlike the screen views, it does not extend IView. It
 * carries its table, data, state flags, menu, guest count and balance, and raises Clicked with
 * itself as the argument.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Sales.Tables
{
    public interface ITableButton
    {
        /// <summary>
        /// Position and size are set together in one call.
        /// </summary>
        void SetPosition(int x, int y, int w, int h);

        Table Table { get; set; }
        bool HasItems { get; set; }
        bool Locked { get; set; }
        bool Enabled { get; set; }
        TableDataX Data { get;set; }

        event Action<ITableButton> Clicked;

        IEnumerable<ContextMenuItem> Menu { get; set; }

        bool PartiallyVisible { get; set; }
        bool Visible { get; set; }
        /// <summary>
        /// Nullable, so an unset guest count can be told apart from zero.
        /// </summary>
        byte? Guests { get; set; }
        ITextBlock Balance { get; }
        string Text { get; set; }
    }
}
