using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Legacy.BusinessLogic.Logging;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A progress bar that runs a job off the UI thread, shows itself while the job runs and then, back on the
    /// UI thread, runs what comes after it. A failed job is logged and its follow-up does not run.
    /// </summary>
    public class AsyncJobProgressBar : ProgressBar
    {
        public AsyncJobProgressBar()
        {
            IsIndeterminate = true;
            Visibility = Visibility.Collapsed;
        }

        public void StartAsync(Action job, Action done)
        {
            Visibility = Visibility.Visible;
            Task.Run(job).ContinueWith(t =>
            {
                Visibility = Visibility.Collapsed;
                if (t.IsFaulted)
                {
                    Log.Exception("Async job failed", t.Exception.GetBaseException());
                    return;
                }
                done?.Invoke();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
