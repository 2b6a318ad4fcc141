using System;

namespace ZenbeNia.Public.AppLogic.Controls
{
    /// <summary> A context menu item.
    /// </summary>
    public class ContextMenuItem
    {
        /// <summary>
        /// Icon is set and Destructive stays false.
        /// </summary>
        public ContextMenuItem(ButtonIcon icon, string label, Action action)
        {
            this.Icon = icon;
            this.Label = label;
            this.Action = action;
        }

        /// <summary>
        /// Icon stays null and Destructive false.
        /// </summary>
        public ContextMenuItem(string label, Action action)
        {
            this.Label = label;
            this.Action = action;
        }

        /// <summary>
        /// Icon stays null.
        /// </summary>
        public ContextMenuItem(string label, Action action, bool destructive)
        {
            this.Label = label;
            this.Action = action;
            this.Destructive = destructive;
        }

        /// <summary>
        /// Sets every property; the other constructors leave the ones they lack at their defaults.
        /// </summary>
        public ContextMenuItem(ButtonIcon icon, string label, Action action, bool destructive)
        {
            this.Icon = icon;
            this.Label = label;
            this.Action = action;
            this.Destructive = destructive;
        }

        /// <summary> Gets the label.
        /// </summary>
        public string Label { get; }

        /// <summary> Gets the action to execute when clicked.
        /// </summary>
        public Action Action { get; }

        /// <summary> Gets a value indicating whether this item is destructive.
        /// </summary>
        public bool Destructive { get; }

        /// <summary> Gets an optional icon
        /// </summary>
        public ButtonIcon? Icon { get; }
    }
}
