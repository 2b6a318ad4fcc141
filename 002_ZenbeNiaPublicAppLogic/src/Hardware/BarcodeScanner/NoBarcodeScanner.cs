/*
 * Placeholder scanner named "None" that does nothing when started, stopped or triggered, so the
 * manager always has a scanner to select.
 */
using System.Threading.Tasks;
using System;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;

public class NoBarcodeScanner : IBarcodeScanner
{
    public string Name => "None";

    public bool HasConfigController => false;

    public bool CanTrigger => false;

    /// <summary>
    /// -1 goes with CanTrigger being false, meaning there is no trigger key.
    /// </summary>
    public int TriggerKeyCode => -1;

    public bool ConfigIsValid() => true;

    /// <summary>
    /// Throws because HasConfigController reports there is nothing to configure.
    /// </summary>
    public BarcodeScannerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox ) => throw new NotSupportedException();
        

    public void Start()
    {
        // no-op
    }

    public void Stop()
    {
        // no-op
    }

    public Task StopAsync() => Task.CompletedTask;
    

    public void Trigger()
    {
        // no-op
    }
}
