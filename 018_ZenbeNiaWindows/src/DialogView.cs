/*
 * Dialog views swap the base view's background for a dialog brush and move focus once the view is
 * shown. After the base view notifies its controller, focus is queued for the override element or
 * the first ExtendedTextBox found in the view. Subclasses can switch focusing off or raise
 * CloseRequested for their host.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using ZenbeNia.Windows.Controls;

namespace ZenbeNia.Windows.Views
{
    public class DialogView : View
    {
        public DialogView()
        {
            // The base constructor runs first, so this replaces the "BackgroundBrush" reference it
            // set.
            SetResourceReference(BackgroundProperty, "DialogBackgroundBrush");
        }
        
        protected virtual bool FocusFirstTextBox => true;
        protected virtual UIElement? Focus => null;

        /// <inheritdoc/>
        public override void RaiseShowOnController()
        {
            base.RaiseShowOnController();
            if (!FocusFirstTextBox)
            {
                return;
            }
            
            // BeginInvoke queues focusing until the dispatcher finishes its current work rather
            // than running it inline.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, FocusAction);
        }

        private void FocusAction()
        {
            if ((Focus ?? this.GetChildOfType<ExtendedTextBox>()) is { } element)
            {
                if (element is ExtendedPasswordBox passwordBox)
                {
                    // Password boxes get FocusInput instead of the element's own Focus call.
                    passwordBox.FocusInput();
                }
                else
                {
                    element.Focus();
                }   
            }
        }
        
        /// <summary>
        /// Requests that the team view closes.
        /// </summary>
        /// <remarks>Non-standard.</remarks>
        protected void RequestClose()
        {
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Occurs when the team wants this view to close.
        /// </summary>
        public event EventHandler? CloseRequested;
    }
}
