/*
 * Presents one item of a navigation drawer menu as a button in the app's control contract. Each
 * constructor subscribes to the NavigationView's item selection; when the selected item matches,
 * the click passes DoubleClickPrevention, is logged, raises Clicked, runs Action and closes the
 * drawer, in that order. Enabled, Text and Visible keep no cached state and read or write the menu
 * item directly.
 */
using System;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.UI
{
    public class NavigationItemButton : IButton
    {
        private readonly int _menuId;
        private readonly Android.Views.IMenuItem _menuItem;

        /// <summary>
        /// Matches selections by item id; _menuId is assigned after subscribing, which works
        /// because the handler only runs on a later selection. The properties below need the
        /// FindItem lookup at the end to find an item.
        /// </summary>
        public NavigationItemButton(NavigationView navigationView, DrawerLayout drawer, int menuId)
        {
            navigationView.NavigationItemSelected += (s, e) =>
            {
                if (e.MenuItem.ItemId != _menuId)
                {
                    return;
                }

                if (DoubleClickPrevention.Prevent())
                {
                    return;
                }

                if (string.IsNullOrEmpty(Text))
                {
                    Logger.Value.Debug("Button Clicked");
                }
                else
                {
                    Logger.Value.Debug("Button Clicked: " + Text);
                }

                Clicked?.Invoke(this, EventArgs.Empty);
                Action?.Invoke();
                drawer.CloseDrawers();
            };
            _menuId = menuId;
            _menuItem = navigationView.Menu.FindItem(menuId);
        }

        /// <summary>
        /// Matches selections by comparing the menu item reference rather than its id; action
        /// becomes Action, run after Clicked on each accepted selection.
        /// </summary>
        public NavigationItemButton(NavigationView navigationView, DrawerLayout drawer, Android.Views.IMenuItem menuItem, Action action = null)
        {
            navigationView.NavigationItemSelected += (s, e) =>
            {
                if (e.MenuItem != menuItem)
                {
                    return;
                }

                if (DoubleClickPrevention.Prevent())
                {
                    return;
                }

                if (string.IsNullOrEmpty(Text))
                {
                    Logger.Value.Debug("Button Clicked");
                }
                else
                {
                    Logger.Value.Debug("Button Clicked: " + Text);
                }

                Clicked?.Invoke(this, EventArgs.Empty);
                Action?.Invoke();
                drawer.CloseDrawers();
            };
            _menuItem = menuItem;
            Action = action;
        }

        public bool Enabled
        {
            get
            {
                return _menuItem.IsEnabled;
            }
            set
            {
                _menuItem.SetEnabled(value);
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get
            {
                // Reads the formatted title and turns it into a plain string, dropping any
                // styling.
                return _menuItem.TitleFormatted.ToString();
            }
            set
            {
                _menuItem.SetTitle(value);
            }
        }

        public bool Visible
        {
            get
            {
                return _menuItem.IsVisible;
            }
            set
            {
                _menuItem.SetVisible(value);
            }
        }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        /// <summary>
        /// Only this assembly can replace the action; the id-based constructor leaves it null.
        /// </summary>
        public Action Action { get; internal set; }

        internal static Lazy<ILogger> Logger = new(() => LogManager.Get<NavigationItemButton>());
    }
}
