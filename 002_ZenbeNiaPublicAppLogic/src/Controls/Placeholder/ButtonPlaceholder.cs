/*
 * Keeps a button's state in memory, with no native control behind it. Each setter of Enabled, Text
 * and Visible stores the value and then raises its change event, even when the value is unchanged.
 * OnClicked is ignored while disabled; with a non-empty ContextMenu it asks the view service to
 * show a selector titled with Text, and only otherwise raises Clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Controls.Placeholder
{
    public class ButtonPlaceholder : IButtonContextMenu
    {
        private readonly IViewService _viewService;
        private string _text;
        private bool _enabled = true;
        private bool _visible = true;

        /// <summary>
        /// Without a view service, clicking a button that has a context menu does nothing, because
        /// the selector call is skipped when the service is null.
        /// </summary>
        public ButtonPlaceholder()
        {

        }

        public ButtonPlaceholder(IViewService viewService)
        {
            this._viewService = viewService;
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                TextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IEnumerable<ContextMenuItem> ContextMenu { get; set; }
        public bool AllowClicked { get; set; }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;
        public event EventHandler TextChanged;
        public event EventHandler VisibleChanged;

        public void OnClicked()
        {
            if (!this.Enabled)
            {
                return;
            }

            if (ContextMenu != null && ContextMenu.Any())
            {
                _viewService?.ShowSelector(Text, ContextMenu, true);
            } else
            {
                Clicked?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
