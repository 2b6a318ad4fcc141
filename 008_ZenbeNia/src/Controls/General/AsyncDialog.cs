/*
 * Base control for overlay dialogs. Show records the element that had focus in the main window and
 * starts the display through VisualHelpers. The two Close overloads end the display, put focus
 * back and raise Closed, either at once or after the end animation calls back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Legacy.BusinessLogic.Logging;

namespace ZenbeNia.Controls.General
{
	public class AsyncDialog : UserControl
    {
        public event EventHandler Closed;

        /// <summary>
        /// Captured by Show and read by RestoreFocus.
        /// </summary>
        private IInputElement _currentFocus;

        protected virtual void Close()
        {
            Log.Debug("Close dialog {0} {1}", this.GetType(), this.Name);
            // A dialog that is not visible raises Closed at once, without restoring focus.
            if (!this.IsVisible)
            {
                this.OnClosed();
                return;
            }
            this.RestoreFocus();
            VisualHelpers.EndShowDialog(this, null);
            this.OnClosed();
        }

        protected virtual void Close(Action animationComplete)
        {
            Log.Debug("Close dialog {0} {1}", this.GetType(), this.Name);
            // Unlike the other overload, an invisible dialog returns here without running
            // animationComplete or raising Closed.
            if (!this.IsVisible)
                return;
            Log.Debug("Close dialog {0} {1}", this.GetType(), this.Name);

            // Focus restore, the caller's callback and Closed all wait until EndShowDialog calls
            // back.
            VisualHelpers.EndShowDialog(this, () =>
            {
                this.RestoreFocus();
                animationComplete?.Invoke();
                this.OnClosed();
            });
        }

        private void OnClosed()
        {
            this.Closed?.Invoke(this, new EventArgs());
        }

        protected virtual void Show(UIElement focusElement = null, Action dialogShown = null)
        {
            Log.Debug("Show dialog {0} {1}", this.GetType(), this.Name);
            this._currentFocus = FocusManager.GetFocusedElement(MainWindow.Current);
            VisualHelpers.BeginShowDialog(this, focusElement, dialogShown);
        }

        /// <summary>
        /// Restores focus to the element that had it before the dialog was shown,
        /// if it is still visible.
        /// </summary>
        private void RestoreFocus()
        {
            // Focus is posted through the dispatcher, and only to a focusable FrameworkElement
            // that is still visible.
            if (this._currentFocus?.Focusable ?? false)
            {
                if (this._currentFocus is FrameworkElement element && element.IsVisible)
                    this.Dispatcher.BeginInvoke(new Action(() => this._currentFocus?.Focus()));
            }
        }

        public void Hide()
        {
            // Only collapses the control; Closed is not raised.
            this.Visibility = Visibility.Collapsed;
        }
    }
}
