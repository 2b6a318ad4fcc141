/*
 * Runs one cloud payment in the background: Start launches a task that calls the subclass's
 * InitiateTransaction once, then calls PollTransaction every PollingRate ms until it returns true,
 * the run is stopped or TimeoutMs has passed. Errors go to the shared EFTPOS prompt with Cancel
 * and, where allowed, Retry buttons; Retry either restarts the whole run or resumes polling
 * without initiating. The _started flag is shared by the background task and by Stop, Cancel and
 * Retry, and Completed fires at most once per run. Temporary prompts hide themselves through a
 * timer after a number of seconds.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Timers;

namespace ZenbeNia.Public.AppLogic.Payments
{
    public abstract class CloudPaymentBase
    {
        /// <summary>
        /// True while a run is active: Start ignores calls while it is set, and the polling loop
        /// exits at its next check once it is cleared.
        /// </summary>
        private bool _started;
        private IEftposPrompt _prompt;
        /// <summary>
        /// Auto-hide timer of the current temporary prompt; at most one exists, since each new
        /// prompt or timer disposes the old one.
        /// </summary>
        private Timer _tempTimer;
        /// <summary>
        /// Either 0 or 1; it is swapped atomically in RaiseCompleted and reset by Start, so
        /// Completed fires at most once per run.
        /// </summary>
        private int _completedRaised;

        protected abstract Task<bool> InitiateTransaction();
        protected abstract Task<bool> PollTransaction();

        public event EventHandler Completed;

        protected ILogger Logger { get; }

        protected CloudPaymentBase(IEftposPrompt prompt)
        {
            _prompt = prompt;
            Logger = LogManager.Get(GetType());
        }

        /// <summary>
        /// Milliseconds between polls; zero or less polls again straight away.
        /// </summary>
        protected virtual int PollingRate => 1000;
        /// <summary>
        /// Deadline for the whole run in milliseconds, 300000 being five minutes, counted from when
        /// PaymentThread begins, so initiation time counts too.
        /// </summary>
        protected virtual int TimeoutMs => 300000;

        public virtual void Start()
        {
            if (_started) return;

            _started = true;
            _completedRaised = 0;
            // Start returns at once; callers learn the outcome through Completed.
            Task.Run(() => PaymentThread(true));
        }

        protected virtual void Stop() => Stop(true);

        protected virtual void Stop(bool hidePrompt)
        {
            if (hidePrompt)
                _prompt.Hide();

            StopCloseTempPromptTimer();

            if (!_started) return;
            _started = false;
        }

        private async Task PaymentThread(bool runInitiation)
        {
            Logger.Debug("Initiating Payment");
            var start = DateTime.Now;
            if (runInitiation)
            {
                try
                {
                    var success = await InitiateTransaction();

                    // A false result stops the run and hides the prompt but raises no Completed.
                    if (!success)
                    {
                        Logger.Debug("Initiation failed. Exiting.");
                        Stop();
                        return;
                    }
                }
                catch (Exception e)
                {
                    // The shown text comes from the untransformed exception; only CanRetry on the
                    // transformed one decides whether Retry is offered.
                    var transformedException = TransformException(e);
                    if (transformedException is CloudPaymentException cpe && !cpe.CanRetry)
                    {
                        ShowPrompt(new PromptParameters
                        {
                            Title = "Error",
                            SubTitle = TranslateException(e),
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
                            SubTitle = TranslateException(e),
                            Button1 = "Cancel",
                            Button1CallBack = Cancel,
                            Button2 = "Retry",
                            Button2CallBack = Restart,
                            Icon = ButtonIcon.Error,
                            BackgroundColor = Colors.DarkRed
                        });
                    }
                    // Returning leaves _started true, which is why Retry goes through Restart,
                    // whose Stop(false) clears it so Start can run again while the error prompt
                    // stays up.
                    return;
                }
            }

            while (_started)
            {
                var span = DateTime.Now - start;
                if (span.TotalMilliseconds > TimeoutMs)
                {
                    OnTimeout();
                    break;
                }

                Logger.Debug("Polling Payment");
                try
                {
                    if (await PollTransaction())
                    {
                        Logger.Debug("Successful poll");
                        break;
                    }
                }
                catch (Exception e)
                {
                    // A poll error also leaves _started true and Completed unraised until the user
                    // picks Cancel or Retry.
                    ShowPrompt(new PromptParameters
                    {
                        Title = "Error",
                        SubTitle = e.Message,
                        Button1 = "Cancel",
                        Button1CallBack = Cancel,
                        Button2 = "Retry",
                        Button2CallBack = () =>
                        {
                            ShowPrompt(PromptParameters.Spinner("Retrying...", 0));
                            // Resumes polling without initiating again; _started is still true,
                            // and the timeout clock starts over from this call.
                            Task.Run(() => PaymentThread(false));
                        },
                        Icon = ButtonIcon.Warning,
                    });
                    return;
                }

                if (PollingRate > 0)
                    await Task.Delay(PollingRate);
            }

            // Raised after success, timeout or a Stop; Cancel raises it too, but only once per run.
            RaiseCompleted();
            Logger.Debug("Finished");
            // Cleared here too because a successful poll leaves the loop while _started is still
            // true; without it the next Start would be ignored.
            _started = false;
        }

        public virtual void Cancel()
        {
            // Raised here directly because the loop may already have returned on an error prompt;
            // if it is still running, it exits on the cleared flag and its own RaiseCompleted
            // finds the flag taken.
            RaiseCompleted();
            Stop();
        }

        private void RaiseCompleted()
        {
            // Exchange returns the old value, so only the first caller after Start sees 0 and
            // invokes the handlers.
            if (System.Threading.Interlocked.Exchange(ref _completedRaised, 1) == 0)
                Completed?.Invoke(this, EventArgs.Empty);
        }

        private void Restart()
        {
            Stop(false);
            Start();
        }

        /// <summary>
        /// Stop hides the prompt; the loop then breaks and raises Completed.
        /// </summary>
        private void OnTimeout()
        {
            Logger.Info("Timeout Hit");
            Stop();
        }

        protected void ShowPrompt(string message)
        {
            StopCloseTempPromptTimer();
            _prompt.Show(new PromptParameters { Title = message });
        }

        protected void ShowPrompt(PromptParameters promptParameters)
        {
            StopCloseTempPromptTimer();
            _prompt.Show(promptParameters);
        }

        protected void ShowTemporaryPrompt(
            PromptParameters prompt,
            Action promptClosed,
            int messageDuration
        )
        {
            ShowPrompt(prompt);
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(
            string title,
            Action promptClosed,
            int messageDuration
        )
        {
            ShowPrompt(new PromptParameters { Title = title });
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(
            string title,
            string subTitle,
            int messageDuration
        )
        {
            ShowPrompt(new PromptParameters { Title = title, SubTitle = subTitle });
            StartClosePromptTimer(null, messageDuration);
        }

        protected void ShowTemporaryPrompt(
            string title,
            string subTitle,
            Action promptClosed,
            int messageDuration
        )
        {
            ShowPrompt(new PromptParameters { Title = title, SubTitle = subTitle });
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(
            string title,
            int messageDuration
        )
        {
            ShowPrompt(new PromptParameters { Title = title });
            StartClosePromptTimer(null, messageDuration);
        }

        protected void ShowTemporaryPrompt(
            PromptParameters prompt,
            int messageDuration
        )
        {
            ShowPrompt(prompt);
            StartClosePromptTimer(null, messageDuration);
        }

        protected void HidePrompt()
        {
            StopCloseTempPromptTimer();
            _prompt.Hide();
        }

        private void StartClosePromptTimer(Action promptClosed, int messageDuration)
        {
            StopCloseTempPromptTimer();
            // messageDuration is in seconds, so 3 gives an interval of 3000 ms;
            // System.Timers.Timer rejects an interval of zero or less.
            _tempTimer = new Timer { Interval = messageDuration * 1000 };
            // Elapsed runs on a thread-pool thread; disposing the timer first makes this fire only
            // once even though the timer would otherwise repeat.
            _tempTimer.Elapsed += (e1, e2) =>
            {
                StopCloseTempPromptTimer();
                _prompt.Hide();
                promptClosed?.Invoke();
            };
            _tempTimer.Start();
        }

        private void StopCloseTempPromptTimer()
        {
            if (_tempTimer == null)
                return;

            _tempTimer.Stop();
            _tempTimer.Dispose();
            _tempTimer = null;
        }

        /// <summary>
        /// Like Restart, but plain Stop also hides the prompt before starting again.
        /// </summary>
        protected virtual void Retry()
        {
            Stop();
            Start();
        }

        protected async Task<T> Retryable<T>(Func<Task<T>> action, Action cancel) where T : class
        {
            try
            {
                return await action();
            }
            catch (Exception e)
            {
                // The method suspends on this source until the user answers the error prompt.
                var taskSource = new TaskCompletionSource<T>();
                ShowPrompt(new PromptParameters
                {
                    Title = "Error",
                    SubTitle = TranslateException(e),
                    Button1 = "Cancel",
                    Button1CallBack = () =>
                    {
                        cancel?.Invoke();
                        // Cancel yields null, which is why T must be a reference type and callers
                        // must treat null as cancelled.
                        taskSource.SetResult(null);
                    },
                    Button2 = "Retry",
                    Button2CallBack = async () =>
                    {
                        ShowPrompt(PromptParameters.Spinner("Retrying", 0));
                        // A nested failure shows a fresh prompt and completes this source only
                        // when that one is answered, so repeated retries still end in one result.
                        taskSource.SetResult(await Retryable(action, cancel));
                    },
                    Icon = ButtonIcon.Warning
                });
                return await taskSource.Task;
            }
        }

        /// <summary>
        /// Asks the user to settle the outcome by hand; each callback runs before the prompt is
        /// hidden.
        /// </summary>
        protected void ShowManualAcceptDecline(
            Action accepted,
            Action declined)
        {
            ShowPrompt(
                new PromptParameters
                {
                    Title = "Communications Lost",
                    SubTitle = "Was transaction accepted?",
                    Button1 = "ACCEPTED",
                    Button1CallBack = () =>
                    {
                        accepted?.Invoke();
                        _prompt.Hide();
                    },
                    Button2 = "DECLINED",
                    Button2CallBack = () =>
                    {
                        declined?.Invoke();
                        _prompt.Hide();
                    }
                }
            );
        }

        /// <summary>
        /// Subclasses can map an exception here, for example to a CloudPaymentException whose
        /// CanRetry decides whether the initiation error prompt offers Retry.
        /// </summary>
        protected virtual Exception TransformException(Exception ex) => ex;
        protected virtual string TranslateException(Exception ex) => ExceptionTranslation.Translate(ex);
    }
}
