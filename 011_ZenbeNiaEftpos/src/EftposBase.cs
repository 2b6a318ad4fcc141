/*
 * Provides the shared base for EFTPOS providers: capability defaults, prompt helpers that go
 * through the injected IEftposPrompt, and timed messages that close themselves. Every show or hide
 * first stops the one pending message timer held in _tempTimer, so a newer prompt cancels an older
 * timed close. Subclasses implement Purchase, Refund, the last-result check and configuration, and
 * CashOut and StartSales are built on top of those. Settlement and Moto throw
 * NotSupportedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Eftpos
{
    public abstract class EftposBase : IEftposProvider
    {
        /// <summary>
        /// Holds the timer of the temp message now on screen, or null. Only StopTempTimer clears
        /// it, and ShowPrompt and HidePrompt both call that, so a pending close cannot hide a later
        /// prompt.
        /// </summary>
        private Timer _tempTimer;

        public abstract bool RequiresPrinter { get; }
        public abstract bool AllowsCashOut { get; }
        public abstract bool AllowsCashOutWithoutPurchase { get; }
        public virtual bool AllowsSurcharge { get; } = true;

        protected EftposBase(IEftposPrompt prompt)
        {
            EftposPrompt = prompt;
        }

        public virtual bool AllowsSettlement
        {
            get { return false; }
        }

        public virtual bool AllowsMoto
        {
            get { return false; }
        }

        protected void ShowPrompt(PromptParameters prompt)
        {
            StopTempTimer();
            EftposPrompt.Show(prompt);
        }

        /// <summary>
        /// Disables, stops and disposes the pending timer, then nulls the field, so a second call
        /// or a call with no timer does nothing.
        /// </summary>
        private void StopTempTimer()
        {
            if (_tempTimer == null)
                return;
            _tempTimer.Enabled = false;
            _tempTimer.Stop();
            _tempTimer.Close();
            _tempTimer.Dispose();
            _tempTimer = null;
        }

        protected void HidePrompt()
        {
            StopTempTimer();
            EftposPrompt.Hide();
        }

        public abstract string Name { get; }

        /// <summary>
        /// Asks for the last transaction result only when CheckLastTransactionResultRequired is
        /// true; otherwise the callback is never invoked.
        /// </summary>
        public virtual void StartSales(Action<EftposAmount> lastTransactionResult)
        {
            if (CheckLastTransactionResultRequired)
                CheckLastTransactionResult(lastTransactionResult);
        }

        public abstract void CheckLastTransactionResult(Action<EftposAmount> accepted);

        /// <summary>
        /// Shows message as the title and closes it after duration seconds, so 5 gives a 5000 ms
        /// interval. A duration of zero or less shows nothing and closes at once, which still hides
        /// any current prompt and runs closeTempMessageAction.
        /// </summary>
        protected void DisplayTempMessage(string message, Action closeTempMessageAction = null, int duration = 5)
        {
            if (duration <= 0)
            {
                CloseTempMessage();
                return;
            }

            ShowPrompt(new PromptParameters
            {
                Title = message
            });

            var tempTimer = new Timer
            {
                Interval = duration * 1000
            };

            // Elapsed is raised on a thread-pool thread, so the close and its action run off the
            // caller's thread.
            void TempTimerOnElapsed(object e1, ElapsedEventArgs e2) => CloseTempMessage();

            void CloseTempMessage()
            {
                // This timer keeps the default AutoReset, so stopping it here is what ends it
                // after its first tick.
                StopTempTimer();
                HidePrompt();
                closeTempMessageAction?.Invoke();
            }

            tempTimer.Elapsed += TempTimerOnElapsed;
            _tempTimer = tempTimer;
            tempTimer.Start();
        }

        /// <summary>
        /// Follows the same flow as DisplayTempMessage(string, ...), with subMessage shown under
        /// the title.
        /// </summary>
        protected void DisplayTempMessageSub(string message, string subMessage = null, Action action = null,
            int duration = 5)
        {
            if (duration <= 0)
            {
                CloseTempMessage();
                return;
            }

            ShowPrompt(new PromptParameters
            {
                Title = message,
                SubTitle = subMessage
            });

            var tempTimer = new Timer
            {
                Interval = duration * 1000
            };

            void TempTimerOnElapsed(object e1, ElapsedEventArgs e2) => CloseTempMessage();

            void CloseTempMessage()
            {
                StopTempTimer();
                HidePrompt();
                action?.Invoke();
            }

            tempTimer.Elapsed += TempTimerOnElapsed;
            _tempTimer = tempTimer;
            tempTimer.Start();
        }

        /// <summary>
        /// Takes caller-built parameters, and its timer has AutoReset off, so it fires once.
        /// </summary>
        protected void DisplayTempMessage(PromptParameters parameters, Action action = null, int duration = 5)
        {
            if (duration <= 0)
            {
                CloseTempMessage();
                return;
            }

            ShowPrompt(parameters);

            var tempTimer = new Timer
            {
                Interval = duration * 1000,
                AutoReset = false
            };

            void TempTimerOnElapsed(object e1, ElapsedEventArgs e2) => CloseTempMessage();

            void CloseTempMessage()
            {
                // The parameters' callbacks are cleared before the close action runs; when there
                // is no action they stay as set.
                if (action != null)
                    parameters.ClearCallbacks();

                StopTempTimer();
                HidePrompt();
                action?.Invoke();
            }

            tempTimer.Elapsed += TempTimerOnElapsed;
            tempTimer.Start();
            // The field is already null here because ShowPrompt stopped the earlier timer, so this
            // call leaves the timer just started running before it is stored.
            StopTempTimer();
            _tempTimer = tempTimer;
        }

        public abstract void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted);

        public abstract void Refund(decimal amount, Action accepted);

        public virtual void Destroy(EftposServiceDestroyReason reason)
        {
        }

        public virtual IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return Enumerable.Empty<IEftposAdminFunction>();
        }

        /// <summary>
        /// Runs as a zero purchase with the whole amount as cash, and reports the requested amount
        /// to accepted instead of the returned EftposAmount.
        /// </summary>
        public void CashOut(decimal amount, Action<decimal> accepted)
        {
            Purchase(0, amount, a => accepted(amount));
        }

        public abstract bool CheckLastTransactionResultRequired { get; }
        public abstract bool ConfigIsValid();
        public abstract bool HasConfigController { get; }

        public abstract EftposConfigureController CreateConfigureController(IViewService viewService,
            IMessageBox messageBox);

        public override string ToString()
        {
            return Name;
        }

        protected IEftposPrompt EftposPrompt { get; }

        public virtual void Settlement(Action accepted, Action declined)
        {
            throw new NotSupportedException();
        }

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }

        public virtual void Moto(decimal amount, String cardNumber, string cardExpiry, Action<EftposAmount> accepted)
        {
            throw new NotSupportedException();
        }
    }
}
