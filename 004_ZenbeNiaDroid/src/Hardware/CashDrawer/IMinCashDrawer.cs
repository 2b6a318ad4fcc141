/*
 * Cash drawer that opens through the iMin SDK. It needs no configuration, always reports that it
 * can open and that its configuration is valid, and discards any error raised while opening.
 */
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Droid.Views.Framework;
using System;

namespace ZenbeNia.Droid.Hardware.CashDrawer;

class IMinCashDrawer : ICashDrawer
{
    public string Name => "iMin";
    public bool CanOpen => true;
    public bool HasConfigController => false;

    public bool ConfigIsValid()
    {
        return true;
    }

    public CashDrawerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
    {
        // HasConfigController is false, so there is no configuration screen to build, and asking
        // for one throws.
        throw new System.NotSupportedException();
    }

    public void Open()
    {
        try
        {
            // The SDK call gets the current view as its context. Any exception is caught and
            // dropped, so Open gives the caller no sign of failure.
            Com.Imin.Library.IminSDKManager.OpencashBox(ViewBase.Current);
        }
        catch
        {
        }
    }
}
