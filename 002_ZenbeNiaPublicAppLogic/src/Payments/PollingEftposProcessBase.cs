/*
 * Runs a payment as an initiation step followed by repeated polling on a thread-pool task. It
 * shows error prompts with Cancel and Retry, and raises Completed when polling succeeds, times out
 * or the user cancels. Subclasses supply InitiateTransaction and PollTransaction and may change
 * the poll interval, the timeout and whether Restart hides the prompt. _started marks a live run
 * and _run counts starts, so a loop left from an earlier start sees a different number and exits
 * without raising Completed. Start is ignored while _started is true, so a new attempt must go
 * through Stop first.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.Payments
{
    public abstract class PollingEftposProcessBase : EftposPromptHandlerBase
    {
        protected PollingEftposProcessBase(IEftposPrompt prompt) : base(prompt)
        {
            Logger = LogManager.Get(GetType());
        }

        protected virtual int PollingRate => 1000; // in MS

        protected virtual int TimeoutMs => 300000; // in MS (300000 = 5 minutes)

        /// <summary>
        /// When false, Restart leaves the current error prompt on screen as the new attempt begins.
        /// Retry and the other Stop calls always hide it.
        /// </summary>
        protected virtual bool RestartClosesPrompt => false;

        protected abstract Task<bool> InitiateTransaction();

        protected abstract Task<bool> PollTransaction();

        protected ILogger Logger { get; }

        public event EventHandler Completed;

        private bool _started;

        private int _run;

        public virtual void Start()
        {
            if (_started)
            {
                return;
            }

            _started = true;
            // _run is incremented before the task is launched, so the new thread captures this
            // value as its own run number.
            _run++;

            Task.Run(() => PaymentThread(true));
        }

        protected virtual void Stop()
        {
            Stop(true);
        }

        protected virtual void Stop(bool hidePrompt)
        {
            if (hidePrompt)
            {
                HidePrompt();
            }

            // The prompt is hidden even when nothing is running, so Cancel from an idle state
            // still clears the screen.
            if (!_started)
            {
                return;
            }

            _started = false;
        }

        private async Task PaymentThread(bool runInitiation)
        {
            Logger.Debug("Initiating Payment");

            // The timeout window starts here. A retry after a polling error re-enters this method,
            // so it gets a fresh window of TimeoutMs.
            var startTime = DateTime.Now;
            var run = _run;

            if (runInitiation)
            {
                try
                {
                    // A false result ends the run quietly: Stop hides the prompt and clears
                    // _started, and Completed is not raised.
                    if (!await InitiateTransaction())
                    {
                        Logger.Debug("Initiation failed. Exiting.");
                        Stop();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // If Cancel or Stop ran while initiation was in flight, _started is already
                    // false and the error is logged nowhere and shown nowhere.
                    if (_started)
                    {
                        Logger.Exception("Inititation Error", ex);
                        var transformedException = TransformException(ex);
                        
                        // Retry is offered unless the transformed exception is a
                        // CloudPaymentException that cannot retry. The shown message still comes
                        // from the untransformed exception.
                        if (transformedException is CloudPaymentException cloudPaymentException && !cloudPaymentException.CanRetry)
                        {
                            ShowPrompt(new PromptParameters
                                       {
                                           Title = "Error",
                                           SubTitle = TranslateException(ex),
                                           Button1 = "Cancel",
                                           Button1CallBack = Cancel,
                                           Icon = ButtonIcon.Error,
                                           BackgroundColor = Colors.DarkRed
                                       });
                        }
                        else
                        {
                            ShowPrompt(new PromptParameters
                                       {
                                           Title = "Error",
                                           SubTitle = TranslateException(ex),
                                           Button1 = "Cancel",
                                           Button1CallBack = Cancel,
                                           Button2 = "Retry",
                                           Button2CallBack = Restart,
                                           Icon = ButtonIcon.Error,
                                           BackgroundColor = Colors.DarkRed
                                       });
                        }
                    }

                    // _started stays true after an initiation error, which is why Restart calls
                    // Stop before Start.
                    return;
                }
            }

            var finished = false;
            // The loop ends when stopped, or when a later Start has moved _run past the number
            // captured above.
            while (_started && run == _run)
            {
                var diff = (DateTime.Now - startTime);

                // A timeout counts as finished. OnTimeout hides the prompt and clears _started,
                // but run still equals _run, so Completed is raised below.
                if (diff.TotalMilliseconds > TimeoutMs)
                {
                    OnTimeout();
                    finished = true;
                    break;
                }

                Logger.Debug("Polling Payment");

                try
                {
                    if (await PollTransaction())
                    {
                        Logger.Debug("Successful poll");
                        finished = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception("Polling Error", ex);
                    // Returning here leaves _started true. Retry resumes polling through
                    // PaymentThread(false) and skips initiation; Cancel raises Completed and
                    // stops.
                    ShowPrompt(new PromptParameters
                               {
                                   Title = "Error",
                                   SubTitle = ex.Message,
                                   Button1 = "Cancel",
                                   Button1CallBack = Cancel,
                                   Button2 = "Retry",
                                   Button2CallBack = () =>
                                                       {
                                                           ShowPrompt(PromptParameters.Spinner("Retrying...", 0));
                                                           Task.Run(() => PaymentThread(false));
                                                       },
                                   Icon = ButtonIcon.Warning
                               });
                    return;
                }

                // A rate of zero or less polls back to back with no delay.
                if (PollingRate > 0)
                {
                    await Task.Delay(PollingRate);
                }
            }

            // A loop that was stopped or replaced by a newer start ends here without raising
            // Completed.
            if (!finished || run != _run)
            {
                return;
            }

            Completed?.Invoke(this, EventArgs.Empty);

            Logger.Debug("Finished");

            _started = false;
        }

        public virtual void Cancel()
        {
            // Completed is raised before Stop, so handlers run while the prompt is still shown.
            Completed?.Invoke(this, EventArgs.Empty);
            
            Stop();
        }

        private void Restart()
        {
            Stop(RestartClosesPrompt);
            Start();
        }

        private void OnTimeout()
        {
            Logger.Info("Timeout Hit");
            
            Stop();
        }

        /// <summary>
        /// Unlike Restart, Retry always hides the prompt before starting again.
        /// </summary>
        protected virtual void Retry()
        {
            Stop();
            Start();
        }

        protected virtual Exception TransformException(Exception ex)
        {
            return ex;
        }

        protected virtual string TranslateException(Exception ex)
        {
            return ExceptionTranslation.Translate(ex);
        }

        /// <summary>
        /// After a failure the caller waits on the prompt instead of the action. Cancel runs cancel
        /// and yields null, so callers must handle a null result. Retry shows a spinner and calls
        /// Retryable again, which may prompt once more, and that inner result completes this one.
        /// </summary>
        protected async Task<T> Retryable<T>(Func<Task<T>> action, Action cancel) where T : class
        {
            try
            {
                return await action();
            }
            catch (Exception ex)
            {
                var source = new TaskCompletionSource<T>();
                ShowPrompt(new PromptParameters
                           {
                               Title = "Error",
                               SubTitle = TranslateException(ex),
                               Button1 = "Cancel",
                               Button1CallBack = () =>
                                                 {
                                                     cancel?.Invoke();
                                                     source.SetResult(null);
                                                 },
                               Button2 = "Retry",
                               Button2CallBack = async () =>
                                                 {
                                                     ShowPrompt(PromptParameters.Spinner("Retrying", 0));
                                                     source.SetResult(await Retryable(action, cancel));
                                                 },
                               Icon = ButtonIcon.Warning
                           });

                return await source.Task;
            }
        }

        protected void ShowManualAcceptDecline(Action accepted, Action declined)
        {
            ShowPrompt(new PromptParameters
                       {
                           Title = "Communications Lost",
                           SubTitle = "Was transaction accepted?",
                           Button1 = "ACCEPTED",
                           Button1CallBack = () =>
                                             {
                                                 accepted?.Invoke();
                                                 HidePrompt();
                                             },
                           Button2 = "DECLINED",
                           Button2CallBack = () =>
                                             {
                                                 declined?.Invoke();
                                                 HidePrompt();
                                             }
                       });
        }
    }
}
