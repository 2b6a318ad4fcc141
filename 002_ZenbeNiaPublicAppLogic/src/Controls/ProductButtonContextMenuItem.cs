using System;

using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Controls
{
    /// <summary> A product button context menu item.
    /// </summary>
    public class ProductButtonContextMenuItem
    {
        /// <summary>
        /// The action receives the product of the button whose menu was used.
        /// </summary>
        public ProductButtonContextMenuItem(string label, Action<Product> action)
        {
            this.Label = label;
            this.Action = action;
        }

        /// <summary> Gets the label.
        /// </summary>
        public string Label { get; }

        /// <summary> Gets the action to execute when clicked.
        /// </summary>
        public Action<Product> Action { get; }
    }
}
