using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace ZenbeNia
{
    /// <summary>
    /// The dialogs shown in place over the main window: ShowDialog pumps the dispatcher until the dialog sets its
    /// result.
    /// </summary>
    public static partial class VisualHelpers
    {
        /// <summary>Raised whenever a dialog starts to show, so screens can close their popups.</summary>
        public static event EventHandler DialogShown;

        /// <summary>
        /// Room left at the bottom of an overlay for the sales screen's on-screen keyboard while it is up.
        /// </summary>
        public static Thickness KeyboardPadding
        {
            get
            {
                var keyboard = MainWindow.Current?.ucSalesScreen?.codeKeyboard;
                return new Thickness(0, 0, 0, keyboard != null && keyboard.IsVisible ? keyboard.ActualHeight : 0);
            }
        }

        /// <summary>
        /// Shows the dialog in place and focuses focusElement (through the touch keyboard when keyboardFocus);
        /// shown runs once it is up.
        /// </summary>
        public static void BeginShowDialog(UIElement dialog, UIElement focusElement, Action shown, bool fade = true, bool keyboardFocus = true)
        {
            DialogShown?.Invoke(dialog, EventArgs.Empty);
            if (fade)
                Fade(dialog, true, shown);
            else
                dialog.Visibility = Visibility.Visible;
            if (focusElement != null)
            {
                if (keyboardFocus)
                    TouchKeyboard.Focus(focusElement);
                else
                    focusElement.Focus();
            }
            if (!fade)
                shown?.Invoke();
        }

        public static void EndShowDialog(UIElement dialog, Action done, bool fade = true)
        {
            if (fade)
                Fade(dialog, false, done);
            else
            {
                dialog.Visibility = Visibility.Collapsed;
                done?.Invoke();
            }
        }

        /// <summary>
        /// Shows the dialog and returns once its handlers have set result; focus then goes to returnFocus, or back
        /// to what had it before. With autoHideLoadingSpinner the status overlay is taken down as the dialog shows.
        /// </summary>
        public static void ShowDialog<T>(this UIElement dialog, ref T? result) where T : struct => ShowDialog(dialog, null, ref result);

        public static void ShowDialog<T>(this UIElement dialog, UIElement focusElement, ref T? result, IInputElement returnFocus = null,
            bool fade = true, bool keyboardFocus = true, Action loaded = null, Action closed = null, bool autoHideLoadingSpinner = true) where T : struct
        {
            var previousFocus = returnFocus ?? Keyboard.FocusedElement;
            result = null;
            BeginShowDialog(dialog, focusElement, loaded, fade, keyboardFocus);
            if (autoHideLoadingSpinner)
                StatusBox.CloseMessage();
            while (!result.HasValue)
                DoEvents(dialog.Dispatcher, DispatcherPriority.Background);
            EndShowDialog(dialog, closed, fade);
            previousFocus?.Focus();
        }
    }
}
