/*
 * Shows a progress panel while one action, or a list of actions run in turn, executes on a
 * thread-pool thread. It then either closes and reports success, or switches to a failure panel
 * with a translated error and an optional retry. Act puts the dialog on the main window's root and
 * queues ActionThread. Every result from the worker reaches the UI through the Dispatcher, and
 * Close, ShowError, RaiseSuccess and RaiseFailure each check for this. Two flags, shared between
 * the worker and the fade-in callback, decide whether closing fades out. FormatException is public
 * and static, so it can turn known network, server and API errors into user-facing text without a
 * dialog instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Hardware;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.NewApi;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A simple dialog to do something asynchronously.  If the action fails it will display the error message and
    /// allow the user to retry or cancel.  If the action fails, the FailureMessage must be set to inform the user
    /// what has happened.
    /// </summary>
    public partial class AsyncActionDialog : AnimatedDialog
    {
        /// <summary>
        /// Act sets this element to opacity 0, and Close sets it back to 1.
        /// </summary>
        private FrameworkElement _hideElement;
        /// <summary>
        /// The Cancel button's margin as laid out in XAML. ShowError sets the margin to zero when
        /// there is no retry, and uses this copy to restore it when there is one.
        /// </summary>
        private Thickness _cancelMargin;
        /// <summary>
        /// Written on the worker thread once every action has run. The fade-in callback reads it so
        /// it does not refocus a dialog that is already closing.
        /// </summary>
        private bool _completedAction;
        /// <summary>
        /// Set when the fade-in finishes. Close fades out only when this is true, so an action that
        /// ends before the fade-in completes closes at once.
        /// </summary>
        private bool _completedShowAnimation;
        /// <summary>
        /// Also used as the log text when the action throws.
        /// </summary>
        private string _failureMessage;

        /// <summary>
        /// When false, a failure is still logged and passed to ActionFailure, but the failure panel
        /// is not shown.
        /// </summary>
        public bool ShowFailureMessage { get; set; } = true;

        /// <summary>
        /// When false, Act only focuses the dialog. _completedShowAnimation then stays false, so
        /// Close removes the dialog without animating.
        /// </summary>
        public bool FadeAnimation { get; set; } = true;

        public AsyncActionDialog()
        {
            this.InitializeComponent();
            this.ScrollAnimation = false;
            this._cancelMargin = this.btnCancel.Margin;
        }

        /// <summary>
        /// Called when the action succeeds and the dialog closes.
        /// </summary>
        public Action ActionSuccess { get; set; }

        /// <summary>
        /// The table editor's name of ActionSuccess.
        /// </summary>
        public Action OnSuccess { get => ActionSuccess; set => ActionSuccess = value; }

        /// <summary>
        /// Action to perform in another thread.
        /// </summary>
        public Action Action { get; set; }

        /// <summary>
        /// Called when Action fails.
        /// </summary>
        public Action<Exception> ActionFailure { get; set; }

        /// <summary>
        /// A list of actions to complete will be performed in another thread.  
        /// Each action will be completed one by one.  
        /// </summary>
        public List<Action> Actions { get; set; }

        /// <summary>
        /// Invoked by the Cancel button before the dialog starts closing.
        /// </summary>
        public Action ActionCancel { get; set; }

        /// <summary>
        /// Gets focus back when the dialog closes. If unset, Act fills it with whatever had focus
        /// in the main window.
        /// </summary>
        public FrameworkElement FocusControl { get; set; }

        /// <summary>
        /// Translate an exception to something easier for the user to understand.
        /// May return null to use our translation.
        /// </summary>
        public Func<Exception, TranslateExceptionResult> TranslateException { get; set; }

        public string ActionMessage
        {
            get { return this.txtDoingMessage.Text; }
            set { this.txtDoingMessage.Text = value; }
        }

        /// <summary>
        /// The action may set this from the worker thread, so the title text is updated through
        /// BeginInvoke whenever the caller is off the UI thread.
        /// </summary>
        public string FailureMessage
        {
            get { return this._failureMessage; }
            set
            {
                this._failureMessage = value;
                if (!this.Dispatcher.CheckAccess())
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.txtErrorTitle.Text = this._failureMessage;
                    }));
                }
                else
                    this.txtErrorTitle.Text = this._failureMessage;
            }
        }

        /// <summary>
        /// Overrides the Cancel button's caption on the failure panel; when empty, ShowError uses
        /// "Cancel" or "OK".
        /// </summary>
        public string CancelButton { get; set; }

        public FrameworkElement HideElement
        {
            get { return this._hideElement; }
            set
            {
                this._hideElement = value;
                // A non-null element also clears the dialog's own background.
                if (this._hideElement != null)
                    this.Background = null;
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.ActionCancel?.Invoke();
            this.Close();
        }

        private void BtnRetry_Click(object sender, RoutedEventArgs e)
        {
            // Runs Act again. With Actions, only the actions that had not completed are still in
            // the list.
            this.Act();
        }

        /// <summary>
        /// Make the dialog act on the controller.
        /// </summary>
        public void Act()
        {
            // Either Action or a non-empty Actions list must be set; otherwise Act throws before
            // showing anything.
            if (this.Action == null)
            {
                if (this.Actions == null || this.Actions.Count == 0)
                    throw new Exception("Set Action");
            }

            // Only captured when unset, so a retry keeps the element that had focus before the
            // first attempt.
            if (this.FocusControl == null)
                this.FocusControl = FocusManager.GetFocusedElement(MainWindow.Current) as FrameworkElement;

            this.InProgressDialog.Visibility = Visibility.Visible;
            this.FailureDialog.Visibility = Visibility.Collapsed;
            if (this.HideElement != null)
                this.HideElement.Opacity = 0;
            MainWindow.Current.AddControlToRoot(this);
            // Both flags are reset before the work item is queued, so the worker cannot set
            // _completedAction before it is cleared.
            this._completedAction = false;
            this._completedShowAnimation = false;
            ThreadPool.QueueUserWorkItem(this.ActionThread);
            if (this.FadeAnimation)
            {
                this.Focus();
                this.DoAnimation(true, this.OnFadeInAnimationComplete);
            }
            else
                this.Focus();
        }

        private void OnFadeInAnimationComplete()
        {
            this._completedShowAnimation = true;
            // If the action has already finished, the dialog is closing and is not given focus.
            if (!this._completedAction)
                this.Focus();
        }

        private void ActionThread(object state)
        {
            try
            {
                // When Actions is non-null, Action is not run at all.
                if (this.Actions != null)
                {
                    // ToArray takes a snapshot, so each finished action can be removed from the
                    // live list during the loop. If one throws, the list keeps it and the ones
                    // after it, and that is what a retry runs. Example: with A, B, C and B
                    // throwing, the list is left as B, C.
                    foreach (Action action in this.Actions.ToArray())
                    {
                        action();
                        this.Actions.Remove(action);
                    }
                }
                else
                    this.Action();

                this._completedAction = true;

                // Both calls are made from the worker, so each queues onto the dispatcher, with
                // the close queued ahead of the success callback.
                this.Close();
                this.RaiseSuccess();
            }
            catch (Exception e)
            {
                Log.Exception(this._failureMessage ?? "Async error", e);
                if (this.ShowFailureMessage)
                    this.ShowError(e);
                this.RaiseFailure(e);
            }
        }

        private void RaiseFailure(Exception ex)
        {
            if (this.ActionFailure == null) return;
            // Called from the worker thread, so the callback is posted to the UI thread rather
            // than run inline.
            if (!this.Dispatcher.CheckAccess())
                this.Dispatcher.BeginInvoke(new Action(() => { this.ActionFailure(ex); }));
            else
                this.ActionFailure(ex);
        }

        private void RaiseSuccess()
        {
            if (this.ActionSuccess == null) return;
            if (!this.Dispatcher.CheckAccess())
                this.Dispatcher.BeginInvoke(this.ActionSuccess);
            else
                this.ActionSuccess();
        }

        private void Close()
        {
            // Re-posts itself to the UI thread when called from the worker.
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new Action(this.Close));
                return;
            }

            if (this.HideElement != null)
                this.HideElement.Opacity = 1;
            // Fades out only if the fade-in actually ran to completion; otherwise it removes the
            // dialog straight away.
            if (this.FadeAnimation && this._completedShowAnimation)
                this.DoAnimation(false, this.ActualClose);
            else
                this.ActualClose();
        }

        private void ActualClose()
        {
            MainWindow.Current.RemoveControlFromRoot(this);
            // Focus is handed back only to a focusable TextBox or Button that is neither the
            // dialog nor one of its own buttons.
            if ((this.FocusControl?.Focusable ?? false) &&
                !ReferenceEquals(this.FocusControl, this) &&
                !ReferenceEquals(this.FocusControl, this.btnCancel) &&
                !ReferenceEquals(this.FocusControl, this.btnRetry))
            {
                if (this.FocusControl is TextBox || this.FocusControl is Button)
                    this.FocusControl?.Focus();
            }
        }

        private void ShowError(Exception ex)
        {
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.BeginInvoke(new Action(() => { this.ShowError(ex); }));
                return;
            }

            // In this code FormatException does not return null. A custom result is used only when
            // its message is non-empty, and every other path builds a new result.
            TranslateExceptionResult translateResult = FormatException(ex, this.TranslateException);
            // A Handled result closes the dialog quietly instead of showing the failure panel.
            if (translateResult != null && translateResult.Handled)
            {
                this.Close();
                return;
            }
            
            // Example: "Timeout" becomes "Timeout."; a message that already ends in a period is
            // left alone.
            if (translateResult != null && !string.IsNullOrEmpty(translateResult.Message) &&
                !translateResult.Message.EndsWith("."))
            {
                translateResult.Message += ".";
            }

            this.txtErrorMessage.Text = translateResult.Message;
            // Without retry, the lone Cancel button loses its margin and, unless CancelButton is
            // set, reads "OK".
            this.btnRetry.Visibility = VisualHelpers.BoolToVisible(translateResult.EnableRetry);
            this.btnCancel.Margin = translateResult.EnableRetry ? this._cancelMargin : new Thickness(0);
            if (!string.IsNullOrEmpty(this.CancelButton))
                this.btnCancel.Content = this.CancelButton;
            else
                this.btnCancel.Content = translateResult.EnableRetry ? "Cancel" : "OK";
            this.InProgressDialog.Visibility = Visibility.Collapsed;
            this.FailureDialog.Visibility = Visibility.Visible;
            // Keyboard focus goes to Retry when it is shown, otherwise to Cancel.
            if (this.btnRetry.Visibility == Visibility.Visible)
                TouchKeyboard.Focus(this.btnRetry);
            else
                TouchKeyboard.Focus(this.btnCancel);
        }

        /// <summary>
        /// Tries customTranslation first and uses it only when its message is non-empty. Otherwise
        /// known WebException statuses, MasterException errors and an ApiException queue-token
        /// mismatch get fixed text. Anything else falls back to the exception's own Message.
        /// </summary>
        public static TranslateExceptionResult FormatException(Exception ex,
            Func<Exception, TranslateExceptionResult> customTranslation = null)
        {
            //  Give the customTranslation a crack first.
            if (customTranslation != null)
            {
                var translateResult = customTranslation(ex);
                if (!string.IsNullOrEmpty(translateResult?.Message))
                    return translateResult;
            }

            if (ex is WebException webEx)
            {
                if (webEx.Status == WebExceptionStatus.ConnectFailure ||
                    webEx.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    // The same connection failure, worded by whether Wifi.HasWifiButNoConnection
                    // is set.
                    if (Wifi.HasWifiButNoConnection)
                        return new TranslateExceptionResult(
                            "Cannot find ZenbeNia server, please check your Wifi.");
                    else
                        return new TranslateExceptionResult(
                            "Cannot find ZenbeNia server, please check that you are connected to the internet.");
                }

                if (webEx.Status == WebExceptionStatus.Timeout ||
                    webEx.Status == WebExceptionStatus.ReceiveFailure ||
                    webEx.Status == WebExceptionStatus.SendFailure)
                {
                    return new TranslateExceptionResult("Timeout, please check that you are connected to the internet.");
                }
            }

            if (ex is MasterException masterEx)
            {
                if (masterEx.Error == MasterExceptionError.FailedToConnect ||
                    masterEx.Error == MasterExceptionError.ConnectionTimeout)
                {
                    // Includes the configured master address and MasterTcpClient.Port, so the user
                    // knows which system and port to check.
                    return new TranslateExceptionResult(
                        "Couldn't connect to ZenbeNia Server.\r\n\r\nPlease check that the system '" +
                        LocalSettings.Values.MasterAddress +
                        "':\r\n- Is turned on (and not asleep)\r\n- ZenbeNia is running " +
                        "\r\n- Port " + MasterTcpClient.Port + " is allowed.");
                }
                else if (masterEx.Error == MasterExceptionError.WifiDisconnected)
                    return new TranslateExceptionResult("Cannot find ZenbeNia Server, please check your Wifi.");
                else if (masterEx.Error == MasterExceptionError.FirewallBlocked)
                    return new TranslateExceptionResult(
                        "ZenbeNia was blocked by the firewall, please allow outbound connections on port " +
                        MasterTcpClient.Port + ".");
            }

            if (ex is ApiException apiException)
            {
                if (apiException.ApiError == ApiErrors.QueueTokenMismatch)
                {
                    // The wording depends on whether Auth.AccessKey is empty.
                    if (string.IsNullOrEmpty(Auth.AccessKey))
                        return new TranslateExceptionResult("You are signed in offline. Please wait.");
                    else
                        return new TranslateExceptionResult("You are signed in somewhere else.");
                }
            }
            
            // Other WebException statuses and other MasterException errors also end up here.
            return new TranslateExceptionResult(ex.Message);
        }
    }
}
