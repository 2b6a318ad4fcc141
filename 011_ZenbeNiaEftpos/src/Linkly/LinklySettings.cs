/*
 * Reads and writes the Linkly host and port straight through to ISettings under fixed keys.
 * Nothing is cached, so each get returns the value stored at that moment, and the port falls back
 * to 8000 when nothing is stored.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly;

internal class LinklySettings
{
    private const string HostSettingsKey = "Linkly_Host";
    private const string PortSettingsKey = "Linkly_Port";

    private readonly ISettings _settings;

    public LinklySettings(ISettings settings)
    {
        _settings = settings;
    }

    public int Port
    {
        get => _settings.GetInt(PortSettingsKey, 8000);
        set => _settings.Save(PortSettingsKey, value);
    }

    public string Host
    {
        get => _settings.GetString(HostSettingsKey);
        set => _settings.Save(HostSettingsKey, value);
    }
}
