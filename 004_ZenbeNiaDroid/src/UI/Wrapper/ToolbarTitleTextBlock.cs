/*
 * Exposes a toolbar's title as an ITextBlock. Text and Visible are kept in fields, and each change
 * rewrites the title; a hidden block shows an empty title.
 */
using System.Diagnostics;
using ZenbeNia.Public.AppLogic.Controls;
using AndroidX.AppCompat.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace ZenbeNia.Droid.UI.Wrapper
{
    internal class ToolbarTitleTextBlock : ITextBlock
    {
        private readonly ExtendedToolbar _toolbar;
        private string _text;
        private bool _visible = true;

        public ToolbarTitleTextBlock(ExtendedToolbar toolbar)
        {
            _toolbar = toolbar;
            // A null toolbar only breaks into an attached debugger; after that, every update is
            // skipped.
            if (_toolbar is null)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        /// <summary>
        /// The value is only stored; it does not affect the toolbar.
        /// </summary>
        public bool Enabled { get; set; }
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                UpdateToolbar();
            }
        }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                UpdateToolbar();
            }
        }

        private void UpdateToolbar()
        {
            if (_toolbar is null)
            {
                return;
            }

            // Example: Text "Orders" with Visible false sets the title to an empty string. Setting
            // Visible to true again restores "Orders", because _text was kept.
            _toolbar.Title = Visible ? (_text ?? string.Empty) : string.Empty;
        }
    }
}
