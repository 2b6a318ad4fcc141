/*
 * Reports scales as unsupported on Android and supplies an empty scale list.
 */
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Hardware
{
    internal class ScaleManager : ScaleManagerBase
    {
        public ScaleManager(ISettings settings) : base(settings)
        {
        }

        public override bool Supported => false;

        protected override IScale[] GetScales()
        {
            return new IScale[]{  };
        }
    }
}
