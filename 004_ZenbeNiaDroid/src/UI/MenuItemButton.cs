/*
 * Presents one Android menu item, such as a toolbar action, as a button in the app's control
 * contract. Text, Visible and Enabled are kept in fields and pushed to the menu item when one is
 * bound, so they can be set before the item exists and reapplied through SetMenu or SetItem when a
 * menu is rebuilt. Clicks reach RaiseClicked from the toolbar's MenuItemClick event, from
 * HandleClick called by a menu handler, or from a custom action view built for the super text;
 * RaiseClicked then either raises Clicked or shows the context menu popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.UI
{
    public class MenuItemButton : IButtonContextMenu, IButtonSupertext
    {
        /// <summary>
        /// Used to locate the item's own view when anchoring the context menu popup, and as the
        /// fallback anchor.
        /// </summary>
        private readonly View _anchor;
        private readonly Context _context;
        private readonly int _menuId;
        private IMenuItem _menuItem;

        public MenuItemButton(View anchor, Context context, IMenu menu, int menuId)
        {
            _anchor = anchor;
            _context = context;
            _menuId = menuId;
            _menuItem = menu.FindItem(menuId);
        }

        /// <summary>
        /// Leaves the menu id at 0 and no item bound; SetItem supplies the item later.
        /// </summary>
        public MenuItemButton(View anchor, Context context)
        {
            _anchor = anchor;
            _context = context;
        }

        public MenuItemButton(Context context, ExtendedToolbar toolbar, int menuId)
        {
            _anchor = toolbar;
            _context = context;
            _menuId = menuId;
            _menuItem = toolbar.Menu.FindItem(menuId);
            // Matches on the id, so it keeps working after SetMenu rebinds the item.
            toolbar.MenuItemClick += (s, e) =>
            {
                if (e.Item.ItemId == menuId)
                {
                    RaiseClicked();
                }
            };
        }

        public MenuItemButton(View anchor, Context context, int menuId, IMenuItem menuItem = null)
        {
            _anchor = anchor;
            _context = context;
            _menuId = menuId;
            _menuItem = menuItem;
        }

        /// <summary>
        /// Looks the item up again by the stored id, reapplies the cached title, visibility and
        /// enabled state, and returns the item, which is null if the menu has no such id.
        /// </summary>
        public IMenuItem SetMenu(IMenu menu)
        {
            _menuItem = menu.FindItem(_menuId);
            _menuItem?.SetTitle(_text);
            _menuItem?.SetVisible(_visible);
            _menuItem?.SetEnabled(_enabled);
            HandleSuperText();
            return _menuItem;
        }

        public void SetItem(IMenuItem item)
        {
            _menuItem = item;
            _menuItem?.SetTitle(_text);
            _menuItem?.SetVisible(_visible);
            _menuItem?.SetEnabled(_enabled);
            HandleSuperText();
        }

        private void HandleSuperText()
        {
            // Nothing is built for an empty super text or a hidden button, and an existing action
            // view is left in place in those cases.
            if (string.IsNullOrEmpty(_superText) || !Visible)
            {
                return;
            }

            if (_menuItem is null)
            {
                return;
            }

            if (_menuItem.ActionView is null)
            {
                // The custom action view is created once per bound item; because it replaces the
                // item's default view, its own click handler routes taps to RaiseClicked, and only
                // when the inflated root is a RelativeLayout.
                _menuItem.SetActionView(Resource.Layout.toolbar_action_item2);

                if (_menuItem.ActionView is RelativeLayout content)
                {
                    content.Click += (s, e) =>
                    {
                        RaiseClicked();
                    };
                }
            }

            var superTextView = _menuItem.ActionView.FindViewById<TextView>(Resource.Id.supertext);
            superTextView.Text = _superText;
            superTextView.SetTextColor(UiExtensions.GetThemeColor());
            if (superTextView.Background is GradientDrawable backgroundShape)
            {
                // The outline is 4 dp, converted to pixels for the current screen.
                backgroundShape.SetStroke(ViewBase.Current.DpToPx(4), UiExtensions.GetThemeColor());
            }
        }

        public bool HandleClick(IMenuItem item)
        {
            // Matches either the bound item or the stored id; returns true when the click was
            // consumed so the caller can stop further handling.
            if (item == _menuItem || item.ItemId == _menuId)
            {
                RaiseClicked();
                return true;
            }

            return false;
        }

        private bool _enabled = true;

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                _menuItem?.SetEnabled(value);
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EnabledChanged;

        private string _text = "";

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                _menuItem?.SetTitle(value);
            }
        }

        private bool _visible = true;

        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
                _menuItem?.SetVisible(value);
            }
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        private static Lazy<ILogger> Logger = new(() => LogManager.Get<ExtendedButton>());

        public void RaiseClicked()
        {
            if (!Enabled)
            {
                return;
            }

            if (DoubleClickPrevention.Prevent())
            {
                return;
            }

            // With no context menu entries the click is logged and raised; otherwise Clicked is
            // not raised and the popup handles the choice.
            if (ContextMenu is null || !ContextMenu.Any())
            {
                Logger.Value.Debug("Button Clicked: " + Text);
                Clicked?.Invoke(this, EventArgs.Empty);
                return;
            }

            // Anchors the popup on the item's own view when one is found, otherwise on the anchor;
            // without a bound menu item the view is looked up by the menu id.
            ContextMenuPopup.Show(_context, _anchor.FindViewById(_menuItem?.ItemId ?? _menuId) ?? _anchor, ContextMenu);
        }

        private string _superText;

        public string SuperText
        {
            get
            {
                return _superText;
            }
            set
            {
                _superText = value;
                HandleSuperText();
            }
        }

        public bool AllowClicked
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public event EventHandler Clicked;
    }
}
