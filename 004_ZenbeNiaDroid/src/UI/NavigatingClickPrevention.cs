/*
 * App-wide throttle: Prevent returns true while fewer than ClickPreventionTimeout milliseconds
 * (default 1000) have passed since the last SetLatestAction. Prevent records nothing itself, and
 * before the first SetLatestAction it returns false.
 */
using System;

namespace ZenbeNia.Droid.UI
{
   public static class NavigatingClickPrevention
   {
      static DateTime _lastClick = DateTime.MinValue;
      public static int ClickPreventionTimeout { get; set; } = 1000;

      public static bool Prevent()
      {
         if ((DateTime.Now - _lastClick).TotalMilliseconds < ClickPreventionTimeout)
         {
            return true;
         }
         return false;
      }
      public static void SetLatestAction()
      {
         _lastClick = DateTime.Now;
      }
   }
}
