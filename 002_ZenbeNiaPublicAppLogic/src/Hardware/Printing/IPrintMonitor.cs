/*
 * Exposes a print error flag with its PrintErrorChanged event, an Enabled switch, Start, and
 * ShowError, which takes an IMessageBox.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public interface IPrintMonitor
    {
        event EventHandler PrintErrorChanged;
        bool HasPrintError { get; }
        bool Enabled { get; set; }

        void ShowError(IMessageBox messageBox);

        void Start();
    }
}
