/*
 * Tracks when each staff member last acted and reports those idle too long. ActionPerformed
 * records the time. A timer calls Check every 5 seconds, starting when the class's statics are
 * initialized. Check works out, under the lock, whom to sign out and whom to switch, then raises
 * the events after releasing it, on the timer's thread. Each idle spell raises a switch only once.
 * A sign-out also drops the staff member's record, so they are not reported again until they act.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Legacy.BusinessLogic.Staff
{
    /// <summary>
    /// Signs staff out after the business's AutoSignOutMinutes without an action, and leaves the sales screen
    /// (switch user) after AutoSwitchMinutes; both come from the extended settings, and are off when unset.
    /// Checked every 5 seconds, off the UI thread.
    /// </summary>
    public static class AutoStateManager
    {
        private static readonly object SyncObj = new object();
        private static readonly Dictionary<int, DateTime> LastActions = new Dictionary<int, DateTime>();
        private static readonly HashSet<int> Switched = new HashSet<int>();
        /// <summary>
        /// Kept in a static field so the timer stays referenced for the life of the process.
        /// </summary>
        private static readonly Timer Timer = new Timer(_ => Check(), null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));

        public static event Action<int[]> SwitchStaff;
        public static event Action<int[]> SignOutStaff;

        public static void ActionPerformed(int staffId)
        {
            lock (SyncObj)
            {
                LastActions[staffId] = DateTime.Now;
                // A new action makes the staff member eligible to be switched again.
                Switched.Remove(staffId);
            }
        }

        private static int Minutes(string key) =>
            BusinessProfile.ExtendedSettings != null && BusinessProfile.ExtendedSettings.TryGetValue(key, out var value) && int.TryParse(value, out var minutes) ? minutes : -1;

        private static void Check()
        {
            int[] signOut, switchStaff;
            lock (SyncObj)
            {
                signOut = Idle(Minutes(ExtendedSettingsKey.AutoSignOutMinutes));
                foreach (var id in signOut)
                    LastActions.Remove(id);
                // For example, with AutoSwitchMinutes "10" and a last action at 10:00, the check
                // at 10:10:05 switches that staff member. Later checks skip them until
                // ActionPerformed removes them from Switched.
                switchStaff = Idle(Minutes(ExtendedSettingsKey.AutoSwitchMinutes)).Where(id => !Switched.Contains(id)).ToArray();
                Switched.UnionWith(switchStaff);
            }
            if (signOut.Length > 0)
                SignOutStaff?.Invoke(signOut);
            if (switchStaff.Length > 0)
                SwitchStaff?.Invoke(switchStaff);
        }

        private static int[] Idle(int minutes) =>
            minutes <= 0 ? new int[0] : LastActions.Where(a => DateTime.Now - a.Value > TimeSpan.FromMinutes(minutes)).Select(a => a.Key).ToArray();
    }
}
