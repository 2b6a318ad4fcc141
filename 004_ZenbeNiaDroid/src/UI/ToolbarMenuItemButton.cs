/*
 * Presents one toolbar menu item as the shared button-with-context-menu contract. Enabled, Text
 * and Visible are kept in fields and pushed to the menu item when there is one, so the settings
 * persist even if the item lookup found nothing. The constructors subscribe to the toolbar's menu
 * item clicks. A matching click goes through RaiseClicked, which applies the enabled and
 * double-click guards, logs, and either raises Clicked or shows a popup of the ContextMenu entries
 * anchored to the item's view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace ZenbeNia.Droid.UI
{
    public class ToolbarMenuItemButton : IButtonContextMenu
    {
        /// <summary>
        /// Created on first use and shared with ToolbarBackButton for its log lines.
        /// </summary>
        internal static Lazy<ILogger> Logger = new Lazy<ILogger>(LogManager.Get<ToolbarMenuItemButton>);

        /// <summary>
        /// Stays 0 when the instance is built from an IMenuItem, because only the id constructor
        /// sets it.
        /// </summary>
        private int _idMenuItemId;
        private IMenuItem _menuItem;
        private Android.Content.Context _context;
        private ExtendedToolbar _toolbar;
        private bool _visible = true;
        private string _text = "";
        private bool _enabled = true;

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                _menuItem?.SetEnabled(value);
                // Raised on every set, even when the value does not change.
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                _menuItem?.SetTitle(value);
            }
        }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                _menuItem?.SetVisible(value);
            }
        }

        public bool AllowClicked
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        public ToolbarMenuItemButton(Android.Content.Context context, ExtendedToolbar toolbar, int id)
        {
            _idMenuItemId = id;
            // Can be null if the toolbar menu has no item with this id; the property setters then
            // update only their fields.
            _menuItem = toolbar.Menu.FindItem(id);
            _context = context;
            _toolbar = toolbar;
            _toolbar.MenuItemClick += Toolbar_MenuItemClick;
        }

        public ToolbarMenuItemButton(Android.Content.Context context, ExtendedToolbar toolbar, IMenuItem menuItem)
        {
            _menuItem = menuItem;
            _context = context;
            _toolbar = toolbar;
            _toolbar.MenuItemClick += Toolbar_MenuItemClick;
        }

        private void Toolbar_MenuItemClick(object sender, Toolbar.MenuItemClickEventArgs e)
        {
            // Matches by reference when the wrapped item's id is 0, otherwise by id.
            if ((_menuItem != null && _menuItem.ItemId == 0) ? e.Item == _menuItem : e.Item.ItemId == _idMenuItemId)
            {
                RaiseClicked();
            }
        }

        public void RaiseClicked()
        {
            if (!Enabled)
            {
                return;
            }
            if (DoubleClickPrevention.Prevent(false))
            {
                // Logs the text when there is one, otherwise the word Button.
                Logger.Value.Debug((string.IsNullOrEmpty(Text) ? "Button" : Text) + " Double Click Prevented");
                return;
            }
            if (ContextMenu == null || !ContextMenu.Any())
            {
                if (string.IsNullOrEmpty(Text))
                {
                    Logger.Value.Debug("Button Clicked");
                }
                else
                {
                    Logger.Value.Debug("Button Clicked: " + Text);
                }
                Clicked?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ShowMenu();
            }
        }

        private void ShowMenu()
        {
            // Anchors the popup to the toolbar's view with the item's id, falling back to the
            // whole toolbar when no such view exists.
            var menu = new PopupMenu(_context, _toolbar.FindViewById(_menuItem.ItemId) ?? _toolbar);
            int l = 0;
            foreach (var item in ContextMenu)
            {
                // Each entry gets its index as both id and order; three entries get ids 0, 1 and
                // 2, so picking id 2 maps back to the third entry below.
                menu.Menu.Add(0, l, l, item.Label);
                l++;
            }
            menu.MenuItemClick += (s, e) =>
            {
                // ContextMenu is enumerated again here, so it must yield the same entries in the
                // same order as when the popup was built.
                var contextMenuItem = ContextMenu.ElementAt(e.Item.ItemId);
                if (string.IsNullOrEmpty(contextMenuItem.Label))
                {
                    Logger.Value.Debug("Context Button Clicked");
                }
                else
                {
                    Logger.Value.Debug("Context Button Clicked: " + contextMenuItem.Label);
                }
                // An entry without an action is logged and otherwise ignored.
                contextMenuItem.Action?.Invoke();
            };
            menu.Show();
        }
    }
}
