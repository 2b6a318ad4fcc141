/*
 * Wraps ISettings so the scanner and scales names are read and written under fixed keys, with each
 * setter saving straight to the store.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Hardware.Datalogic;

internal class DatalogicSettings
{
    private readonly ISettings _settings;

    public DatalogicSettings(ISettings settings)
    {
        _settings = settings;
    }

    public string ScannerName
    {
        get => _settings.GetString("Datalogic_ScannerName");
        set => _settings.Save("Datalogic_ScannerName", value);
    }
        
    public string ScalesName
    {
        get => _settings.GetString("Datalogic_ScalesName");
        set => _settings.Save("Datalogic_ScalesName", value);
    }
}
