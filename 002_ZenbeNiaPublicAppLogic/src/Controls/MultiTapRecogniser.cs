using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Controls
{
    /// <summary> A helper class for recieving events when a button is tapped multiple times within
    /// a certain timeframe.
    /// </summary>
    public class MultiTapRecogniser
    {
        private readonly int _numberOfTaps;
        private readonly int _seconds;
        private readonly Action _onTriggered;
        private readonly List<DateTime> _clicks = new List<DateTime>();

        public MultiTapRecogniser(int numberOfTaps, int seconds, Action onTriggered)
        {
            _numberOfTaps = numberOfTaps;
            _seconds = seconds;
            _onTriggered = onTriggered;
        }

        /// <summary> Tapped the recogniser.
        /// </summary>
        public void Tap()
        {
            // Drops taps older than the window before counting.
            _clicks.RemoveAll(dt => dt < DateTime.Now.AddSeconds(-_seconds));

            // The tap that fires is not counted, so the action runs on the tap after numberOfTaps
            // recorded ones, e.g. the fourth tap when numberOfTaps is 3.
            if (_clicks.Count >= _numberOfTaps)
            {
                _onTriggered?.Invoke();
                // Clearing starts the next sequence from zero.
                _clicks.Clear();
            }
            else
            {
                _clicks.Add(DateTime.Now);
            }
        }
    }
}
