/*
 * Exposes take-away settings by reading the TakeAwayConfig extended setting. An empty value means
 * take-away is disabled, and each property then returns null or false. Otherwise the JSON is
 * parsed again on every property read, so a change to the setting takes effect on the next read.
 */
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public static class TakeAwayManager
    {
        public static bool IsEnabled { get { return string.Empty != ExtendedSettings.GetValue<string>("TakeAwayConfig", string.Empty); } }

        public static DiningChoice? DefaultDiningChoice
        {
            get
            {
                if (!IsEnabled)
                    return null;
                return GetConfig().DefaultDiningChoice;
            }
        }
        public static bool DiningChoiceRequired
        {
            get
            {
                if (!IsEnabled)
                    return false;
                return GetConfig().DiningChoiceRequired;
            }
        }

        public static bool OrderNumbersEnabled
        {
            get
            {
                if (!IsEnabled)
                    return false;
                return GetConfig().OrderNumbersEnabled;
            }
        }


        /// <summary>
        /// Any exception while parsing falls back to a default config, with both flags false and no
        /// default dining choice. Malformed JSON therefore acts as take-away enabled with nothing
        /// set.
        /// </summary>
        private static TakeAwayConfig GetConfig()
        {
            try
            {
                var config = ExtendedSettings.GetValue<string>("TakeAwayConfig", string.Empty);
                return JsonConvert.DeserializeObject<TakeAwayConfig>(config);
            }
            catch
            {
                return new TakeAwayConfig();
            }
        }
    }
}
