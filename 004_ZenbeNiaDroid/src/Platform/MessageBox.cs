/*
 * Shows Android alert dialogs for the app's message-box interface and turns each button press into
 * the result of an awaitable task. Each public method builds an AlertDialog.Builder on the current
 * activity and wires every button to HandleButton, which completes a TaskCompletionSource that the
 * method awaits. Showing the dialog is posted to the UI thread and wrapped by a ShowDialogSafe
 * overload, which logs any failure and completes the task with a fallback answer so the caller is
 * not left waiting. When no activity is available, the question and message methods return a fixed
 * answer at once and show no dialog.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Droid.Platform
{
    public class MessageBox : IMessageBox
    {
        private static readonly Lazy<ZenbeNia.Public.AppLogic.Logging.ILogger> Logger = new Lazy<ZenbeNia.Public.AppLogic.Logging.ILogger>(() => LogManager.Get<MessageBox>());
        /// <summary>
        /// Resolves to whichever button the user presses. With no current activity it returns at
        /// once: Button1 if button1Style is Secondary, otherwise Button2. The same choice is passed
        /// to ShowDialogSafe as the fallback if showing the dialog throws. button2Icon is not read
        /// here.
        /// </summary>
        public async Task<MessageBoxButton> ShowQuestion(string title, string message, string button1, string button2, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, ButtonIcon? button2Icon = null)
        {
            var tsc = new TaskCompletionSource<MessageBoxButton>();
            var currentActivity = ViewBase.Current;
            if (currentActivity == null)
            {
                Logger.Value.Info("CRITICAL - currentActivity null");
                if (button1Style == MessageBoxButtonStyle.Secondary)
                {
                    tsc.TrySetResult(MessageBoxButton.Button1);
                }
                else
                {
                    tsc.TrySetResult(MessageBoxButton.Button2);
                }
                return await tsc.Task;
            }

            Logger.Value.Debug("Showing Question Message Box " + title + " - " + message);
            var builder = new AlertDialog.Builder(currentActivity);

            // With an empty or null message the title is shown as the body text and no title bar
            // is set; the same layout is used by every method below.
            if (string.IsNullOrEmpty(message))
            {
                builder.SetMessage(title);
            }
            else
            {
                builder.SetMessage(message);
                builder.SetTitle(title);
            }
            
            // Maps the two buttons onto Android slots. A Secondary style places that button in the
            // negative slot; otherwise Button1 goes neutral and Button2 positive.
            if (button1Style != MessageBoxButtonStyle.Secondary && button2Style != MessageBoxButtonStyle.Secondary)
            {
                builder.SetNeutralButton(button1, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button1, button1));
                builder.SetPositiveButton(button2, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button2, button2));
            }
            else if (button1Style == MessageBoxButtonStyle.Secondary)
            {
                builder.SetNegativeButton(button1, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button1, button1));
                builder.SetPositiveButton(button2, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button2, button2));
            }
            else if (button2Style == MessageBoxButtonStyle.Secondary)
            {
                builder.SetPositiveButton(button1, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button1, button1));
                builder.SetNegativeButton(button2, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button2, button2));
            }
            else
            {
                builder.SetNeutralButton(button1, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button1, button1));
                builder.SetPositiveButton(button2, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button2, button2));
                
            }
            builder.SetCancelable(false);
            // ViewBase.Current is read again here instead of reusing currentActivity; when it is
            // now null, the dialog is shown directly on the calling thread without ShowDialogSafe.
            if(ViewBase.Current != null)
            {
                ViewBase.Current.RunOnUiThread(() => {
                ShowDialogSafe(builder, tsc, button1Style == MessageBoxButtonStyle.Secondary);
            });
            }else{
               var dialog = builder.Show();
               ApplyStyle(dialog);
            }
            
            
            // Completes only when a button handler, or the ShowDialogSafe fallback, sets the
            // result; the dialog is not cancelable, so back presses and outside taps never end the
            // wait.
            return await tsc.Task;
           
        }

        /// <summary>
        /// Shared click handler for the question dialogs. When DoubleClickPrevention.Prevent()
        /// returns true, the click is ignored: the dialog stays open and the task stays pending for
        /// a later press. TrySetResult keeps the first answer if the task is already complete.
        /// </summary>
        private void HandleButton(object sender, TaskCompletionSource<MessageBoxButton> tsc, MessageBoxButton button, string buttonText)
        {
            if (DoubleClickPrevention.Prevent()) return;
            ((Dialog)sender).Dismiss();
            tsc.TrySetResult(button);
            Logger.Value.Debug("Message Box Button Clicked: " + buttonText);
        }

        /// <summary>
        /// Three-button variant with fixed slots: button1 neutral, button2 positive, button3
        /// negative. The style arguments are not read. With no activity, or if showing fails, the
        /// answer is Button1.
        /// </summary>
        public async Task<MessageBoxButton> ShowQuestion3(string title, string message, string button1, string button2, string button3, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, MessageBoxButtonStyle? button3Style = null)
        {
            
            var tsc = new TaskCompletionSource<MessageBoxButton>();
            var currentActivity = ViewBase.Current;
            if (currentActivity == null)
            {
                Logger.Value.Info("CRITICAL - currentActivity null");
                tsc.TrySetResult(MessageBoxButton.Button1);
                return await tsc.Task;
            }

            Logger.Value.Debug("Showing Question 3 Message Box " + title + " - " + message);
            var builder = new AlertDialog.Builder(currentActivity);
            if (string.IsNullOrEmpty(message))
            {
                builder.SetMessage(title);
            }
            else
            {

                builder.SetMessage(message);
                builder.SetTitle(title);
            }
            
            builder.SetNeutralButton(button1, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button1, button1));
            builder.SetPositiveButton(button2, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button2, button2));
            builder.SetNegativeButton(button3, (sender, args) => HandleButton(sender, tsc, MessageBoxButton.Button3, button3));

            builder.SetCancelable(false);
            if(ViewBase.Current != null){
                ViewBase.Current.RunOnUiThread(() => {
                ShowDialogSafe(builder, tsc, true);
            });
            }else{
                ShowDialogSafe(builder, tsc, true);
            }
            
            return await tsc.Task;
        }

        /// <summary>
        /// Shows the built dialog and styles it. If Show or ApplyStyle throws, the task is
        /// completed with Button1 when button1Negative is true, otherwise Button2, so the awaiting
        /// caller still gets an answer.
        /// </summary>
        private void ShowDialogSafe(AlertDialog.Builder builder, TaskCompletionSource<MessageBoxButton> tsc, bool button1Negative)
        {
            try
            {
                var dialog = builder.Show();
                ApplyStyle(dialog);
            }
            catch (Exception e)
            {
                Logger.Value.Exception("ShowDialogSafe Error", e);
                try
                {
                    if (button1Negative)
                    {
                        tsc.TrySetResult(MessageBoxButton.Button1);
                    }
                    else
                    {
                        tsc.TrySetResult(MessageBoxButton.Button2);
                        
                    }
                }
                catch (Exception i)
                {
                    Logger.Value.Exception("TrySetReuslt Error", i);
                }
                
            }
        }
        /// <summary>
        /// Colours every button the dialog has with the theme colour. -2, -3 and -1 are Android's
        /// negative, neutral and positive button ids, and the null-conditional skips any slot that
        /// has no button. This only works after Show, because the buttons do not exist before then.
        /// </summary>
        private void ApplyStyle(AlertDialog dialog)
        {
            dialog.GetButton(-2)?.SetTextColor(UiExtensions.GetThemeColor());
            dialog.GetButton(-3)?.SetTextColor(UiExtensions.GetThemeColor());
            dialog.GetButton(-1)?.SetTextColor(UiExtensions.GetThemeColor());
 
            dialog.SetCancelable(false);
            dialog.SetCanceledOnTouchOutside(false);
        }
       

        /// <summary>
        /// Fire-and-forget message on a given activity: it returns nothing, so the completion
        /// source here is set but never awaited by a caller.
        /// </summary>
        public void ShowMessage(string title, string message, Activity context)
        {
            var tcs = new TaskCompletionSource<bool>();
            var builder = new AlertDialog.Builder(context);
            if (string.IsNullOrEmpty(message))
            {
                builder.SetMessage(title);
            }
            else
            {
                builder.SetMessage(message);
                builder.SetTitle(title);
            }
            Logger.Value.Debug("Showing Message Box " + title + " - " + message);
            // The button label is the lower-cased "ok".
            builder.SetNegativeButton("Ok".ToLower(), (sender, args) =>
            {
                ((Dialog)sender).Dismiss();
                tcs.TrySetResult(true);
            });
            builder.SetCancelable(false);

            if (context != null)
            {
                context.RunOnUiThread(() =>
                {
                    ShowDialogSafe(builder, tcs);
                });
            }
            else
            {
                ShowDialogSafe(builder, tcs);
            }
        }
        /// <summary>
        /// Awaitable single-button message. It resolves true when the button is pressed, and false
        /// when there is no current activity or the dialog fails to show.
        /// </summary>
        public async Task<bool> ShowMessage(string title, string message)
        {
            var tcs = new TaskCompletionSource<bool>();
            var currentActivity = ViewBase.Current;
            if (currentActivity == null)
            {
                Logger.Value.Info("CRITICAL - currentActivity null");
                tcs.TrySetResult(false);
                return await tcs.Task;
            }

            Logger.Value.Debug("Showing Message Box " + title + " - " + message);
            var builder = new AlertDialog.Builder(currentActivity);
            if (string.IsNullOrEmpty(message))
            {
                builder.SetMessage(title);
            }
            else
            {
                builder.SetMessage(message);
                builder.SetTitle(title);
            }
            builder.SetNegativeButton("Ok".ToLower(), (sender, args) => { ((Dialog)sender).Dismiss(); tcs.TrySetResult(true); });
            
            builder.SetCancelable(false);
            if (ViewBase.Current != null)
            {
                ViewBase.Current.RunOnUiThread(() =>
                {
                    ShowDialogSafe(builder, tcs);
                });
            }
            else
            {
                ShowDialogSafe(builder, tcs);
            }
            
            return await tcs.Task;
        }
        /// <summary>
        /// Dialog-showing helper for the bool-result message boxes. It shows the dialog without
        /// ApplyStyle, so the button keeps the default colour, and turns off cancelling again on
        /// the dialog itself. On failure it completes the task with false.
        /// </summary>
        private void ShowDialogSafe(AlertDialog.Builder builder, TaskCompletionSource<bool> tcs)
        {
            try
            {
                var dialog = (Dialog)builder.Show();
                dialog.SetCancelable(false);
                dialog.SetCanceledOnTouchOutside(false);
            }
            catch (Exception e)
            {
                Logger.Value.Exception("ShowMessage Error", e);
                tcs.SetResult(false);
            }
        }
    }
}
