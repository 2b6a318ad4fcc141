/*
 * The shared JALRERA payment provider, with purchases and refunds moved onto the UI thread of the
 * current activity. Each override queues the base call and returns at once, so the base method has
 * not run by the time the caller continues.
 */
using System;
using ZenbeNia.Eftpos.Jalrera;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model.Service;
using AndroidX.Lifecycle;
using Android.App;
using ViewBase = ZenbeNia.Droid.Views.Framework.ViewBase;

namespace ZenbeNia.Droid.Hardware.Eftpos.Jalrera
{
    class AndroidJalreraEftpos : JalreraEftpos
    {
        public AndroidJalreraEftpos(IEftposPrompt prompt, 
            ISettings settings, 
            ISystemSettings systemSettings, 
            IPrinterManager printerManager, 
            IMessageBox messageBox,
            IViewService viewService)
            : base(prompt, settings, systemSettings, printerManager, messageBox, viewService)
        {
        }
        /// <summary>
        /// ViewBase.Current is cast to Activity to reach RunOnUiThread. The accepted callback is
        /// invoked by the base call later, not by this method.
        /// </summary>
        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            ((Activity)ViewBase.Current).RunOnUiThread(() => base.Purchase(amount, cash, accepted));
        }
        public override void Refund(decimal amount, Action accepted)
        {
            ((Activity)ViewBase.Current).RunOnUiThread(() => base.Refund(amount, accepted));
        }
    }
}
