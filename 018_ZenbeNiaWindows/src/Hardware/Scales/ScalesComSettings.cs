using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Hardware.Scales;

/// <summary>
/// The COM port scale's settings: port name, how often the weight is asked for, and whether the
/// raw replies are logged.
/// </summary>
internal static class ScalesComSettings
{
    private static ISettings Settings => IoC.Resolve<ISettings>();

    public static string ComPort
    {
        get => Settings.GetString("ScalesComPort") ?? "COM1";
        set => Settings.Save("ScalesComPort", value);
    }

    public static int ReadInterval
    {
        get => Settings.GetInt("ScalesComReadInterval", 500);
        set => Settings.Save("ScalesComReadInterval", value);
    }

    public static bool DebugOutput
    {
        get => Settings.GetBool("ScalesComDebugOutput");
        set => Settings.Save("ScalesComDebugOutput", value);
    }
}
