/*
 * Exposes a settable SelectedScale, the AvailableScales array and a Supported flag.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public interface IScaleManager
    {
        IScale SelectedScale { get; set; }
        IScale[] AvailableScales { get; }
        bool Supported { get; }
    }
}
