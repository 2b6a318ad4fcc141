using System;
using System.Windows.Threading;

namespace ZenbeNia
{
    public static class DispatcherExtensions
    {
        /// <summary>
        /// Runs action with state on the dispatcher's thread once delay milliseconds have passed.
        /// </summary>
        public static void DelayInvoke(this Dispatcher dispatcher, int delay, Action<object> action, object state)
        {
            var timer = new DispatcherTimer(TimeSpan.FromMilliseconds(delay), DispatcherPriority.Normal, null, dispatcher);
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                action(state);
            };
            timer.Start();
        }
    }
}
