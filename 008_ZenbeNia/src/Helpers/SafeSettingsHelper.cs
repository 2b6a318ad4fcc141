/*
 * Save and Act take the same lock, so a settings save never overlaps another save or any work run
 * through Act.
 */
using System;
using ZenbeNia.Properties;

namespace ZenbeNia.Helpers
{
    internal static class SafeSettingsHelper
    {
        private static readonly object SettingsSaveLock = new object();

        public static void Save()
        {
            lock (SettingsSaveLock)
            {
                Settings.Default.Save();
            }
        }

        public static void Act(Action act)
        {
            lock (SettingsSaveLock)
            {
                act();
            }
        }
    }
}
