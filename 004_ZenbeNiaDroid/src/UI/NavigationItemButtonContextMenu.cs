/*
 * Adapts one entry of a navigation drawer menu to the shared button-with-context-menu contract.
 * The constructor subscribes to the navigation view's item selection and looks up the menu item by
 * id, and Enabled, Text and Visible then read and write that menu item directly. Selecting the
 * matching entry either raises Clicked or, when ContextMenu has entries, opens a bottom sheet that
 * lists them under the current Text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    public class NavigationItemButtonContextMenu : IButtonContextMenu
    {
        private readonly int _menuId;
        private readonly Android.Views.IMenuItem _menuItem;

        public NavigationItemButtonContextMenu()
        {
        }

        public NavigationItemButtonContextMenu(NavigationView navigationView, DrawerLayout drawer, int menuId)
        {
            // The handler reads _menuId, which is assigned below; this works because a selection
            // can only arrive after construction has finished.
            navigationView.NavigationItemSelected += (s, e) =>
            {
                // Runs for every selected entry, not only this one, so the drawer closes whichever
                // item was tapped.
                drawer.CloseDrawers();
                if (e.MenuItem.ItemId != _menuId)
                {
                    return;
                }
                // Taps that the shared double-click guard rejects are dropped before any event or
                // sheet appears.
                if (DoubleClickPrevention.Prevent(false))
                {
                    return;
                }
                if (ContextMenu == null || !ContextMenu.Any())
                {
                    Clicked?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    BottomSheetDialogHelper.Show(Text, ContextMenu, true, () => { }, null);
                }
            };
            _menuId = menuId;
            _menuItem = navigationView.Menu.FindItem(menuId);
        }

        public bool Enabled
        {
            get => _menuItem.IsEnabled;
            set
            {
                _menuItem.SetEnabled(value);
                // Raised on every set, even when the value does not change.
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get => _menuItem.TitleFormatted.ToString();
            set => _menuItem.SetTitle(value);
        }

        public bool Visible
        {
            get => _menuItem.IsVisible;
            set => _menuItem.SetVisible(value);
        }

        public bool AllowClicked
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;
    }
}
