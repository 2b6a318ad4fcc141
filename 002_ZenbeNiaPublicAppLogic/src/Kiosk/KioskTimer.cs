/*
 * A one-shot delay that, Interval seconds after Restart, stops itself and runs Action when a
 * condition holds. Rule is checked on the timer thread; if it is missing or false, UiThreadRule is
 * checked and Action runs on the UI thread through the view. Restart must be called again to arm
 * it for another round.
 */
using System;
using System.Timers;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.Kiosk
{
    // ReSharper disable once UnusedType.Global
    internal class KioskTimer
    {
        private readonly IView _view;
        public string Name { get; set; } = "Timer";
        private Timer _timer;

        public KioskTimer(int interval)
        {
            Interval = interval;
        }

        public KioskTimer(IView view, int interval)
        {
            _view = view;
            Interval = interval;
        }

        public Func<bool> Rule { get; internal set; }
        public Func<bool> UiThreadRule { get; internal set; }
        public Action Action { get; internal set; }
        public int Interval { get; set; }

        internal void Restart()
        {
            StopTimer();
            // Interval is in seconds, so 30 becomes 30000 ms; zero or less makes the Timer reject
            // the interval.
            _timer = new Timer { Interval = Interval * 1000 };
            _timer.Elapsed += Timer_Elapsed;
            _timer.Start();

            if (UiThreadRule != null && _view == null)
            {
                throw new InvalidOperationException("UiThreadRule is set but no view is provided");
            }

            // Without a view, Rule is required; with a view, both rules may be absent, and then
            // Action never runs.
            if (Rule == null && _view == null)
            {
                throw new InvalidOperationException("Rule must be set");
            }
        }

        internal void Stop()
        {
            StopTimer();
        }

        private void StopTimer()
        {
            if (_timer == null)
            {
                return;
            }

            _timer?.Stop();
            _timer?.Dispose();
            _timer = null;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps the timer to a single firing, since a Timer repeats by default.
            StopTimer();
            if(Rule != null && Rule.Invoke())
            {
                Action?.Invoke();
                return;
            }

            if(_view != null && UiThreadRule != null)
            {
                _view.UpdateUi(() =>
                {
                    if(UiThreadRule.Invoke())
                    {
                        Action?.Invoke();
                    }
                });
            }
        }
    }
}
