/*
 * Settings screen for a kitchen display printer, with one text box for the server address.
 * SetupView fills the box from the saved settings for the current PrinterType. Validate rejects an
 * empty box. Accept writes a non-empty address back through the shared settings helper, then
 * finishes via the base.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay
{
    internal class KitchenDisplaySettingsViewController : PrinterSettingsViewController
    {
        private ITextBox _serverAddress;
        private readonly PrinterSettingsHelper<KitchenDisplaySettings> _settingsHelper;

        public KitchenDisplaySettingsViewController(IViewService viewService,
            IMessageBox messageBox,
            PrinterSettingsHelper<KitchenDisplaySettings> settingsHelper) : base(viewService, messageBox)
        {
            _settingsHelper = settingsHelper;
        }

        protected override void SetupView()
        {
            var s = _settingsHelper.GetSettings(PrinterType);

            _serverAddress = AddTextBox();
            _serverAddress.Label = "Server Address";
            _serverAddress.KeyboardType = TextBoxKeyboard.Qwerty;
            _serverAddress.Text = s.ServerAddress;
        }

        /// <summary>
        /// An empty box leaves the previously saved address in place; the settings are saved either
        /// way.
        /// </summary>
        protected override void Accept()
        {
            var s = _settingsHelper.GetSettings(PrinterType);
            if (!string.IsNullOrEmpty(_serverAddress.Text))
            {
                s.ServerAddress = _serverAddress.Text;
            }

            _settingsHelper.SaveSettings(PrinterType, s);

            base.Accept();
        }

        protected override bool Validate()
        {
            return !string.IsNullOrEmpty(_serverAddress.Text);
        }
    }
}
