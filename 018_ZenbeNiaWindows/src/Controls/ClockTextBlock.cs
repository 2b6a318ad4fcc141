using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// Shows the current time, with the date when the clock-date setting is on, refreshed every second.
/// </summary>
public class ClockTextBlock : TextBlock
{
    private readonly DispatcherTimer _timer;

    public ClockTextBlock()
    {
        _timer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, (s, e) => Refresh(), Dispatcher);
        Loaded += (s, e) => { Refresh(); _timer.Start(); };
        Unloaded += (s, e) => _timer.Stop();
    }

    /// <summary>
    /// Raised after each refresh, so text that depends on the date can follow it.
    /// </summary>
    public event EventHandler TextUpdated;

    private void Refresh()
    {
        Text = DateTime.Now.ToString(WindowsSettings.ClockHasDate ? "ddd d MMM  h:mm tt" : "h:mm tt");
        TextUpdated?.Invoke(this, EventArgs.Empty);
    }
}
