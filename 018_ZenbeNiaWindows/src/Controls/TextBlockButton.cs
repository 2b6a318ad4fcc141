/*
 * Turns a TextBlock into a clickable text button. Hovering sets a highlight background when
 * EnabledFunc allows it. A mouse-up after a mouse-down raises Click unless EnabledFunc returns
 * false or the last click was under 500 ms ago.
 */
namespace ZenbeNia.Windows.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using ZenbeNia.Windows.Resources;

    class TextBlockButton : TextBlock
    {
        public TextBlockButton()
        {
            this.MouseEnter += this.TextBlockButton_MouseEnter;
            this.MouseLeave += this.TextBlockButton_MouseLeave;
            this.MouseUp += this.TextBlockButton_MouseUp;
            this.MouseDown += this.TextBlockButton_MouseDown;
        }

        public event EventHandler? Click;
        private bool _mouseDown;
        private DateTime _lastClickTime = DateTime.Now;
        public Func<bool>? EnabledFunc { get; set; }

        private void TextBlockButton_MouseDown(object sender, MouseButtonEventArgs e) => this._mouseDown = true;

        private void TextBlockButton_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The highlight is cleared on every release, even when no Click follows.
            this.Background = null;
            if (!this._mouseDown)
            {
                return;
            }

            // A null EnabledFunc counts as enabled; the same check gates the hover highlight.
            if (this.EnabledFunc != null && !this.EnabledFunc())
            {
                return;
            }
            // _lastClickTime starts at construction, so releases in the first 500 ms are ignored
            // as well.
            if (DateTime.Now - this._lastClickTime < TimeSpan.FromMilliseconds(500))
            {
                return;
            }
            this._lastClickTime = DateTime.Now;
            this.Click?.Invoke(this, EventArgs.Empty);
        }

        private void TextBlockButton_MouseLeave(object sender, MouseEventArgs e) => this.Background = null;

        private void TextBlockButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if (EnabledFunc != null && !EnabledFunc())
            {
                return;
            }
            this.Background = ResolvedResources.AdjustColor;
        }
    }
}
