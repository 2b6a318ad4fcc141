/*
 * Debounces taps across the whole app through one shared timestamp. Prevent returns true while
 * navigating when asked to check that, or when the last accepted tap was under the timeout ago
 * (500 ms by default).
 */
using System;
using ZenbeNia.Droid.Platform;

namespace ZenbeNia.Droid.UI
{
	public static class DoubleClickPrevention
	{
        private static DateTime _lastClick = DateTime.MinValue;

		public static int DoubleClickPreventionTimeout { get; set; } = 500;


		public static bool Prevent(bool checkNavigation = false)
		{
			if (checkNavigation && ViewService.IsNavigating)
			{
				return true;
			}

			return Prevent(DoubleClickPreventionTimeout);
		}

		public static bool Prevent(int timeout)
		{
			if ((DateTime.Now - _lastClick).TotalMilliseconds < timeout)
			{
				return true;
			}

			// Only accepted taps reset the clock, so a burst of rejected taps cannot extend the
			// block.
			_lastClick = DateTime.Now;
			return false;
		}
	}
}
