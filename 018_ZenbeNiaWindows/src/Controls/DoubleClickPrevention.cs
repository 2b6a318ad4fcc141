/*
 * Throttles repeated clicks using one timestamp shared across the whole process. Prevent returns
 * true while fewer than the timeout's milliseconds have passed since the last accepted call, and
 * only an accepted call moves that timestamp.
 */
using System;

namespace ZenbeNia.Windows.Controls
{
    public static class DoubleClickPrevention
    {
        private static DateTime _lastClick = DateTime.MinValue;

        
        /// <summary>
        /// Timeout in milliseconds between two consecutive clicks
        /// </summary>
        public static int DoubleClickPreventionTimeout { get; set; } = 500;


        public static bool Prevent(bool checkNavigation = false)
            => Prevent(DoubleClickPreventionTimeout);

        public static bool Prevent(int timeout)
        {
            // With a 500 ms timeout and the last accepted call at t=0, a call at t=300 is rejected
            // without moving the mark, so a call at t=600 is accepted.
            if ((DateTime.Now - _lastClick).TotalMilliseconds < timeout)
            {
                return true;
            }
            _lastClick = DateTime.Now;
            return false;
        }
    }
}
