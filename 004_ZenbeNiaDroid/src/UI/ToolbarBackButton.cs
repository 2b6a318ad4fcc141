/*
 * Presents a toolbar's navigation icon as the shared button contract. It hides the icon by
 * clearing it and shows it by restoring the icon captured at construction, and it raises Clicked
 * for navigation taps only while visible, enabled and not blocked by the double-click guard.
 */
using System;
using Android.Graphics.Drawables;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    internal class ToolbarBackButton : IButton
    {
        private Drawable _navigationIcon;
        private ExtendedToolbar _toolbar;

        /// <summary>
        /// A plain flag: it gates RaiseClicked but does not change the toolbar.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public string Text { get; set; } = "";

        public ToolbarBackButton(ExtendedToolbar toolbar)
        {
            _toolbar = toolbar;
            _toolbar.NavigationClick += (s, e) => RaiseClicked();
            _navigationIcon = toolbar.NavigationIcon;
        }

        public bool Visible
        {
            // Reads as visible only while the toolbar still shows the same drawable captured in
            // the constructor; any other icon reads as hidden.
            get => ReferenceEquals(_toolbar.NavigationIcon, _navigationIcon);
            set => _toolbar.NavigationIcon = value ? _navigationIcon : null;
        }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        internal void RaiseClicked()
        {
            if (!Visible || !Enabled)
            {
                return;
            }
            if (DoubleClickPrevention.Prevent(false))
            {
                ToolbarMenuItemButton.Logger.Value.Debug("Back Double Click Prevented");
                return;
            }
            ToolbarMenuItemButton.Logger.Value.Debug("Back Clicked");
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
