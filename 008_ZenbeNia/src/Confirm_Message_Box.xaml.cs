/*
 * Shows a confirmation overlay with a caller-supplied title, message, button labels and callbacks,
 * reusing the delete message box's layout. ShowAsync first moves onto the main window's dispatcher
 * thread if needed, then creates a new box, attaches it to the window root and fills it through
 * DoShowAsync. A button click removes the box from the root before running the stored confirm or
 * cancel action.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace ZenbeNia
{
    public class ConfirmMessageBox : DeleteMessageBox
    {
        private Action _confirmAction;
        private Action _cancelAction;

        /// <summary>
        /// Matches ShowAsync's signature so the method group can be cast for
        /// Dispatcher.BeginInvoke, which passes the object array's arguments in the same order.
        /// </summary>
        private delegate void ShowConfrimMessageAsyncHandler(string title,
            string message,
            string confirmButton,
            Action confirm,
            Action cancel = null,
            string cancelButton = "Cancel");

        internal static void ShowAsync(string title,
            string message,
            string confirmButton,
            Action confirm,
            Action cancel = null,
            string cancelButton = "Cancel")
        {
            // have to forward call via main-thread
            if (!MainWindow.Current.Dispatcher.CheckAccess())
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // caller never waits for the box.
                MainWindow.Current.Dispatcher.BeginInvoke(
                    (ShowConfrimMessageAsyncHandler)ShowAsync,
                    new object[] { title, message, confirmButton, confirm, cancel, cancelButton });
                return;
            }

            // create new message box
            var msgBox = new ConfirmMessageBox();

            // show dialog
            MainWindow.Current.AddControlToRoot(msgBox);

            // perform request
            msgBox.DoShowAsync(title, message, confirmButton, confirm, cancel, cancelButton);
        }

        /// <summary>
        /// The callbacks are stored before the box becomes visible, so a click always finds them.
        /// </summary>
        protected virtual void DoShowAsync(string title, string message, string confirmButton, Action confirm, Action cancel = null, string cancelButton = "Cancel")
        {
            _confirmAction = confirm;
            _cancelAction = cancel;

            txtDeleteTitle.Text = title;

            txtDeleteMessage.Text = message;

            btnDelete.Content = confirmButton;

            btnKeep.Content = cancelButton;

            btnDelete.Background = (SolidColorBrush)Application.Current.Resources["AccentColor"];

            btnDelete.Tag = "";

            PreserveFocus();

            Visibility = Visibility.Visible;

        }

        protected override void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Current.RemoveControlFromRoot(this);

            _confirmAction?.Invoke();
        }

        protected override void BtnKeep_Click(object sender, RoutedEventArgs e)
        {
            MainWindow.Current.RemoveControlFromRoot(this);

            // Cancel defaults to null, in which case this button only closes the box.
            _cancelAction?.Invoke();
        }
    }
}
