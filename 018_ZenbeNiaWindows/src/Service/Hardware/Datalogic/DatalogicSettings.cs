/*
 * Wraps the two Datalogic device names in the app settings, reading and writing each through its
 * own key with no copy kept here. The scanner and the scales each create their own instance.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic
{
    internal class DatalogicSettings
    {
        private readonly ISettings _settings;

        public DatalogicSettings(ISettings settings)
        {
            _settings = settings;
        }

        public string ScannerName
        {
            get { return _settings.GetString("Datalogic_ScannerName"); }
            set { _settings.Save("Datalogic_ScannerName", value); }
        }

        public string ScalesName
        {
            get { return _settings.GetString("Datalogic_ScalesName"); }
            set { _settings.Save("Datalogic_ScalesName", value); }
        }
    }
}
