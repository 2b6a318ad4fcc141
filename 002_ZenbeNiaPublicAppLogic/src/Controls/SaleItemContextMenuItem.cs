/*
 * Pairs a menu label with an action that takes a SaleItem; both are fixed at construction.
 */
using System;

using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Controls
{
    public class SaleItemContextMenuItem
    {
        public SaleItemContextMenuItem(string label, Action<SaleItem> action)
        {
            this.Label = label;
            this.Action = action;
        }

        public string Label { get; }

        public Action<SaleItem> Action { get; }
    }
}
