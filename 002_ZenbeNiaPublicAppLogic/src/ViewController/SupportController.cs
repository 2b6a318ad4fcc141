/*
 * Shows the support web page in the in-app browser and intercepts any navigation whose URL ends in
 * /remotesupport. That closes the screen and starts remote support through IDeviceInfo when the
 * device can; otherwise a message asks the user to launch it manually. All other URLs are allowed.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SupportController : ViewControllerBase<IWebBrowserView>
    {
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISystemSettings _systemSettings;

        public SupportController(IMessageBox messageBox, IViewService viewService, IDeviceInfo deviceInfo, ISystemSettings systemSettings)
            : base(viewService, messageBox)
        {
            _deviceInfo = deviceInfo;
            _systemSettings = systemSettings;
        }

        protected override void ViewLoaded()
        {
            View.ShouldNavigate = ShouldNavigate;
            View.Title = "Support";
            View.Cancel.Clicked += (s, e) => PopViewController();
            View.Navigate(EnvironmentHelper.BuildUri(_systemSettings, "support?appmode=true").AbsoluteUri);
            View.CloseRequested += (s, e) => PopViewController();
        }

        public bool ShouldNavigate(string url)
        {
            // EndsWith tests the whole URL, query included, so "/remotesupport?x=1" does not match
            // and is loaded normally.
            if (url.EndsWith("/remotesupport"))
            {
                PopViewController();
                if (_deviceInfo.CanStartRemoteSupport)
                {
                    _deviceInfo.StartRemoteSupport();
                }
                else
                {
                    MessageBox.ShowMessage("Error", "Cannot start remote support on this deivce." + Environment.NewLine + Environment.NewLine + "Please launch remote support manually.");
                }
                // Both branches return false, so the browser never loads the remote-support URL
                // itself.
                return false;
            }
            return true;
        }
    }
}
