using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Windows.Service.Hardware.Datalogic;

namespace ZenbeNia.Windows.Hardware.Scales;

/// <summary>
/// The Windows scales: a Datalogic scanner-scale through OPOS, or a scale on a COM port.
/// </summary>
internal class ScaleManager : ScaleManagerBase
{
    private readonly IScale[] _scales;

    public ScaleManager(ISettings settings, IMessageBox messageBox) : base(settings)
    {
        _scales = new IScale[] { new DatalogicScales(messageBox, settings), new ScalesComPort() };
    }

    public override bool Supported => true;

    protected override IScale[] GetScales() => _scales;
}
