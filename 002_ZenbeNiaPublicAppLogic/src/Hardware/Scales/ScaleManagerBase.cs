/*
 * Lists the available scales and keeps the selected one as a name in settings. Subclasses report
 * the platform scales through GetScales. AvailableScales puts a "no scales" entry first. The
 * selection is read back by matching the saved name against GetScales, so choosing the no-scales
 * entry makes SelectedScale null.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public abstract class ScaleManagerBase : IScaleManager
    {
        private readonly ISettings _settings;

        protected ScaleManagerBase(ISettings settings)
        {
            _settings = settings;
        }

        private readonly NoScales _noScales = new NoScales();

        public abstract bool Supported { get; }

        public IScale SelectedScale
        {
            get
            {
                // Settings are reread and GetScales is enumerated on every access. A saved name
                // that matches no current scale gives null.
                return GetScales().FirstOrDefault(s => s.Name == _settings.GetString("SelectedScale"));
            }
            set
            {
                // Choosing null or the no-scales entry saves an empty string.
                _settings.Save("SelectedScale",  value == null || value == _noScales ? string.Empty : value.Name);
            }
        }

        public IScale[] AvailableScales
        {
            get
            {
                // Union keeps the no-scales entry first and drops duplicates by equality.
                return new[] { _noScales }.Union(GetScales()).ToArray();
            }
        }

        protected abstract IScale[] GetScales();
    }
}
