/*
 * Base for EFTPOS prompt handlers: it shows prompts through IEftposPrompt and can hide them
 * automatically after a number of seconds. A single timer field is shared, and every show or hide
 * cancels any pending auto-close first, so an older prompt's timer cannot close a newer prompt.
 * When time runs out, a temporary prompt is hidden and an optional callback is invoked.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using System;
using System.Timers;

namespace ZenbeNia.Eftpos
{
    public abstract class EftposPromptHandlerBase
    {
        readonly IEftposPrompt _prompt;
        /// <summary>
        /// At most one pending auto-close timer; null when none is pending.
        /// </summary>
        Timer _tempTimer;

        protected EftposPromptHandlerBase(IEftposPrompt prompt)
        {
            _prompt = prompt;
        }

        protected void ShowPrompt(string message)
        {
            // Stopping the timer first keeps an earlier temporary prompt's timer from hiding this
            // one.
            StopCloseTempPromptTimer();
            _prompt.Show(new PromptParameters {Title = message});
        }

        protected void ShowPrompt(PromptParameters promptParameters)
        {
            StopCloseTempPromptTimer();
            _prompt.Show(promptParameters);
        }

        /// <summary>
        /// messageDuration is in seconds; promptClosed runs after the prompt is hidden.
        /// </summary>
        protected void ShowTemporaryPrompt(PromptParameters prompt, Action promptClosed, int messageDuration)
        {
            ShowPrompt(prompt);
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(string title, Action promptClosed, int messageDuration)
        {
            ShowPrompt(new PromptParameters {Title = title});
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(string title, string subTitle, int messageDuration)
        {
            ShowPrompt(new PromptParameters {Title = title, SubTitle = subTitle});
            StartClosePromptTimer(null, messageDuration);
        }

        protected void ShowTemporaryPrompt(string title, string subTitle, Action promptClosed, int messageDuration)
        {
            ShowPrompt(new PromptParameters {Title = title, SubTitle = subTitle});
            StartClosePromptTimer(promptClosed, messageDuration);
        }

        protected void ShowTemporaryPrompt(string title, int messageDuration)
        {
            ShowPrompt(new PromptParameters {Title = title});
            StartClosePromptTimer(null, messageDuration);
        }

        protected void ShowTemporaryPrompt(PromptParameters prompt, int messageDuration)
        {
            ShowPrompt(prompt);
            StartClosePromptTimer(null, messageDuration);
        }

        protected void HidePrompt()
        {
            StopCloseTempPromptTimer();
            _prompt.Hide();
        }

        void StartClosePromptTimer(Action promptClosed, int messageDuration)
        {
            // A zero or negative duration shows the prompt and hides it at once, and the callback
            // then runs synchronously on the caller's thread.
            if (messageDuration <= 0)
            {
                Close();
                return;
            }
            StopCloseTempPromptTimer();
            // The interval is in milliseconds, so 3 seconds becomes 3000. System.Timers.Timer
            // raises Elapsed on a thread-pool thread, so the hide and the callback run off the
            // caller's thread.
            _tempTimer = new Timer
            {
                Interval = messageDuration * 1000,
            };
            _tempTimer.Elapsed += (e1, e2) => Close();
            _tempTimer.Start();

            // Stops and disposes the timer before hiding, so the repeating timer closes the prompt
            // only once.
            void Close()
            {
                StopCloseTempPromptTimer();
                _prompt.Hide();
                promptClosed?.Invoke();
            }
        }

        void StopCloseTempPromptTimer()
        {
            // Does nothing when no timer is pending, so any show or hide can call it
            // unconditionally.
            if (_tempTimer == null)
            {
                return;
            }
            _tempTimer.Stop();
            _tempTimer.Dispose();
            _tempTimer = null;
        }
    }
}
