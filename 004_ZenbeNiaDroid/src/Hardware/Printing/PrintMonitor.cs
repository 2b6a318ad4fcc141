/*
 * Android print monitor that never reports a print error and always returns an empty error
 * message.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Hardware.Printing;

class PrintMonitor : PrintMonitorBase
{
    public PrintMonitor(ISettings settings)
        : base(settings)
    {
    }

    public override bool HasPrintError => false;
    public override string PrintErrorMessage => string.Empty;
}
