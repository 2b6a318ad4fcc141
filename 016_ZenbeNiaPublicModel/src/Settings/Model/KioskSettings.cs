/*
 * Kiosk timeout and layout values with defaults, and a bit field of flags stored in Settings.
 */
namespace ZenbeNia.Public.Model.Settings.Model
{
    public class KioskSettings
    {
        public int IdleScreenTimeout { get; set; } = 15;
        public int DialogTimeout { get; set; } = 30;
        public int OrderTimeout { get; set; } = 30;
        public int OrderTimeoutWait { get; set; } = 15;
        public int TextInputTimeout { get; set; } = 30;
        public int OrderCompleteTimeout { get; set; } = 15;
        public int ProductButtonMinWidth { get; set; } = 300;
        public string IdleImageUrl { get; set; }
        public int IdleBackground { get; set; }
        public int Settings { get; set; } = 5;

        /// <summary>
        /// True only if every bit of the flag is set. The default of 5 has bits 1 and 4 set, so a
        /// flag of 4 gives true and a flag of 2 gives false.
        /// </summary>
        public bool GetSetting(KioskSettingsFlags flag) => ((Settings) & (int) flag) == (int) flag;

        /// <summary>
        /// Sets or clears the flag's bits and leaves the other bits alone. For example, 5 with flag
        /// 2 set becomes 7, and 7 with flag 1 cleared becomes 6.
        /// </summary>
        public void SetSetting(KioskSettingsFlags flag, bool value) {
            if (value) {
                Settings |= (int) flag;
            } else {
                Settings &= ~(int) flag;
            }
        }
    }
}
