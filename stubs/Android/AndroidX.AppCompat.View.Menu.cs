// A plain stand-in of the Android host for compiling here: AndroidX AppCompat's androidx.appcompat.view.menu
// classes, the menus that toolbars, navigation views and popups hold. A menu keeps the items added to it;
// an item keeps its id, title, state and action view.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace AndroidX.AppCompat.View.Menu
{
    /// <summary>
    /// Menus keep their items in the order they were added, and FindItem searches submenus
    /// depth-first by id.
    /// </summary>
    public class MenuBuilder : Java.Lang.Object, ISubMenu
    {
        readonly List<MenuItemImpl> _items = new List<MenuItemImpl>();

        public MenuBuilder(Context context) { Context = context; }
        public Context Context { get; }

        public IMenuItem Add(string title) => Add(0, 0, 0, title);

        /// <summary>
        /// Group id and order are ignored, so items stay in insertion order rather than being
        /// sorted by order as in AndroidX.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(Context, itemId, title);
            _items.Add(item);
            return item;
        }

        public ISubMenu AddSubMenu(string title)
        {
            var item = (MenuItemImpl)Add(title);
            return item.SubMenu = new MenuBuilder(Context);
        }

        public IMenuItem FindItem(int id)
        {
            foreach (var item in _items)
            {
                if (item.ItemId == id)
                    return item;
                var found = item.SubMenu?.FindItem(id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        readonly Context _context;

        internal MenuItemImpl(Context context, int itemId, string title)
        {
            _context = context;
            ItemId = itemId;
            TitleFormatted = new Java.Lang.String(title);
        }

        public int ItemId { get; }
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public Java.Lang.ICharSequence TitleFormatted { get; private set; }
        public Android.Views.View ActionView { get; private set; }
        internal MenuBuilder SubMenu { get; set; }

        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetTitle(string title) { TitleFormatted = new Java.Lang.String(title); return this; }
        public IMenuItem SetTitle(Java.Lang.ICharSequence title) { TitleFormatted = title; return this; }
        public IMenuItem SetIcon(Drawable icon) { return this; }
        public IMenuItem SetActionView(int resId) { ActionView = LayoutInflater.From(_context).Inflate(resId, null); return this; }
        public IMenuItem SetOnActionExpandListener(IMenuItemOnActionExpandListener listener) { return this; }
        /// <summary>
        /// Show-as-action does nothing here, as SetIcon and SetOnActionExpandListener also drop
        /// their arguments.
        /// </summary>
        public void SetShowAsAction(ShowAsAction actionEnum) { }
    }
}
