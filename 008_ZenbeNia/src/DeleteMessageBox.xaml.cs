/*
 * Shows a two-button delete/keep confirmation over the main window root, either blocking or
 * callback-based. Show marshals to the UI thread with Dispatcher.Invoke, fills in the texts and
 * passes _deleteResult by ref to VisualHelpers.ShowDialog, then returns its value; the click
 * handlers set that field. ShowAsync posts to the UI thread with BeginInvoke when needed, and
 * DoShowAsync stores the two callbacks and sets _isAsync. When _isAsync is set, a click disables
 * both buttons, fades the box out, removes it, restores focus and runs the chosen callback. The
 * _isAsync flag alone decides which path the click handlers take.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for DeleteMessageBox.xaml
    /// </summary>
    public partial class DeleteMessageBox : UserControl
    {
        /// <summary>
        /// These delegates mirror the Show and ShowAsync signatures, so each method can re-post
        /// itself to the dispatcher with the same arguments.
        /// </summary>
        private delegate ShowDeleteResult ShowDeleteMessageHandler(string title, string message, string deleteButton, string keepButton, bool trashIcon = true);
        private delegate void ShowDeleteMessageAsyncHandler(string title, string message, string deleteButton, string keepButton, Action delete, Action keep, bool trashIcon = true);

        /// <summary>
        /// Null means no answer yet. Show reads .Value once ShowDialog returns, so one of the click
        /// handlers must have set it by then.
        /// </summary>
        private ShowDeleteResult? _deleteResult = null;
        /// <summary>
        /// Set only by DoShowAsync; it switches the click handlers to the callback path.
        /// </summary>
        private bool _isAsync = false;
        private IInputElement _currentFocus = null;

        /// <summary>
        /// Both callbacks are cleared on the first click, so a later click cannot run either one
        /// again.
        /// </summary>
        private Action _delete;
        private Action _keep;

        public DeleteMessageBox()
        {
            InitializeComponent();
            pthIcon.Visibility = Visibility.Collapsed;
        }

        public object Icon
        {
            get { return pthIcon.Data as StreamGeometry; }
            set
            {
                pthIcon.Data = (StreamGeometry)value;
                pthIcon.Visibility = Visibility.Visible;
            }
        }

        internal static void ShowAsync(string title, string message, string deleteButton, string keepButton, Action delete, Action keep = null, bool trashIcon = true)
        {
            // From a non-UI thread the call is queued and returns immediately, and the callbacks
            // later run on the UI thread.
            if (!MainWindow.Current.Dispatcher.CheckAccess())
            {
                MainWindow.Current.Dispatcher.BeginInvoke(new ShowDeleteMessageAsyncHandler(ShowAsync), title, message, deleteButton,
                 keepButton, delete, keep, trashIcon);
            }
            else
            {
                var d = new ZenbeNia.DeleteMessageBox();
                MainWindow.Current.AddControlToRoot(d);
                d.DoShowAsync(title, message, deleteButton, keepButton, delete, keep, trashIcon);
            }
        }

        /// <summary>
        /// Shows the box and waits for an answer; the box is taken down again once it has faded out.
        /// </summary>
        internal static ShowDeleteResult Show(string title, string message, string deleteButton, string keepButton, bool trashIcon = true)
        {
            // Dispatcher.Invoke blocks the calling thread until Show returns on the UI thread. The
            // boxed result is then cast back.
            if (!MainWindow.Current.Dispatcher.CheckAccess())
                return (ShowDeleteResult)MainWindow.Current.Dispatcher.Invoke(new ShowDeleteMessageHandler(Show), title, message, deleteButton, keepButton, trashIcon);

            var d = new ZenbeNia.DeleteMessageBox();
            MainWindow.Current.AddControlToRoot(d);
            d.txtDeleteTitle.Text = title;
            d.txtDeleteMessage.Text = message;
            d.btnDelete.Content = deleteButton;
            d.btnKeep.Content = keepButton;
            // Otherwise btnDelete keeps the Tag it already has.
            if (!trashIcon)
                d.btnDelete.Tag = "";
            // The closed callback removes the box from the root. ShowDialog writes the answer
            // through the ref field.
            VisualHelpers.ShowDialog(d, d.btnDelete, ref d._deleteResult, closed: () => MainWindow.Current.RemoveControlFromRoot(d));
            return d._deleteResult.Value;
        }

        protected virtual void DoShowAsync(string title, string message, string deleteButton, string keepButton, Action delete, Action keep = null, bool trashIcon = true)
        {
            // Resetting clears any answer left over from earlier use of this instance.
            _deleteResult = null;
            _isAsync = true;

            _delete = delete;
            _keep = keep;

            txtDeleteTitle.Text = title;
            txtDeleteMessage.Text = message;
            btnDelete.Content = deleteButton;
            btnKeep.Content = keepButton;

            if (!trashIcon)
                btnDelete.Tag = "";

            // Focus is captured before btnDelete takes it in the fade-in callback, so closing can
            // restore the previous element.
            PreserveFocus();
            VisualHelpers.Fade(this, true, () => { btnDelete.Focus(); });
        }

        protected void PreserveFocus()
        {
            _currentFocus = FocusManager.GetFocusedElement(MainWindow.Current);
        }

        protected void RestoreFocus()
        {
            if (_currentFocus?.Focusable ?? false)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    _currentFocus?.Focus();
                }));
            }
        }

        protected virtual void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (_isAsync)
            {
                // The callback is copied and both fields and buttons are cleared first, so repeat
                // clicks during the fade do nothing. Delete then runs after the close has been
                // started.
                var delete = _delete;
                _delete = null;
                _keep = null;
                btnDelete.IsEnabled = false;
                btnKeep.IsEnabled = false;
                CloseAsync();
                delete?.Invoke();
            }
            else
            {
                // In blocking mode only the result is recorded. Closing is left to the ShowDialog
                // call that received this field by ref.
                _deleteResult = ShowDeleteResult.Delete;
            }
        }

        protected virtual void BtnKeep_Click(object sender, RoutedEventArgs e)
        {
            if (_isAsync)
            {
                // This mirrors the delete path: keep runs at most once, and only after the close
                // has been started.
                var keep = _keep;
                _delete = null;
                _keep = null;
                btnDelete.IsEnabled = false;
                btnKeep.IsEnabled = false;
                CloseAsync();
                keep?.Invoke();
            }
            else
            {
                _deleteResult = ShowDeleteResult.Keep;
            }
        }

        /// <summary>
        /// The closed callback runs last, after the box has been removed and focus has been
        /// restored.
        /// </summary>
        protected void CloseAsync(Action closed = null)
        {
            VisualHelpers.Fade(this, false, () =>
            {
                MainWindow.Current.RemoveControlFromRoot(this);
                RestoreFocus();
                closed?.Invoke();
            });
        }
    }
}
