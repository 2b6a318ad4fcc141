/*
 * Persists the name of the selected Skyzer interface under one settings key, reading it from
 * ISettings on every get.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Skyzer
{
    internal class SykzerSettings
    {
        private readonly ISettings _settings;

        public SykzerSettings(ISettings settings)
        {
            _settings = settings;
        }

        public string SelectedInterface
        {
            get => _settings.GetString("SkyzerInterface");
            set => _settings.Save("SkyzerInterface", value);
        }
    }
}
