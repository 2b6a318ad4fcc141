/*
 * A button whose context menu opens on a plain click until ShowContextMenuOnLongClick is called.
 * After that call, a long press opens the menu and a plain click falls through to the base
 * RaiseClicked. The class keeps its own ContextMenu property and flag. Its AllowClicked throws
 * NotSupportedException on both get and set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.ButtonContextMenu")]
    public class ExtendedButtonContextMenu : ExtendedButton, IButtonContextMenu
    {
        bool _showContextMenuOnLongClick;

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }

        public new bool AllowClicked { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        protected ExtendedButtonContextMenu(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ExtendedButtonContextMenu(Context context) : base(context) { }

        public ExtendedButtonContextMenu(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ExtendedButtonContextMenu(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        internal override void RaiseClicked()
        {
            if (!Enabled)
                return;
            // Before long click is enabled, a non-empty menu takes the click. Otherwise the base
            // path applies double-click prevention and raises Clicked.
            if (ContextMenu != null && ContextMenu.Any() && !_showContextMenuOnLongClick)
            {
                ContextMenuPopup.Show(this.Context, this, ContextMenu);
            }
            else
            {
                base.RaiseClicked();
            }
        }

        public void ShowContextMenuOnLongClick()
        {
            // Repeat calls return here, so the long-click lambda, which cannot be unsubscribed, is
            // added only once.
            if (_showContextMenuOnLongClick)
                return;
            _showContextMenuOnLongClick = true;
            this.LongClick += (s, e) =>
            {
                if (ContextMenu == null || !ContextMenu.Any())
                    return;
                ContextMenuPopup.Show(this.Context, this, ContextMenu);
            };
        }
    }
}
