/*
 * Edits the server address a kitchen display uses, inside the printer settings screen flow.
 * SetupView loads the stored settings for the current PrinterType through the helper and shows the
 * address in a text box. Accept loads them again, copies in a non-empty address, saves, then hands
 * off to the base Accept. Validate rejects an empty or null address.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Hardware.KitchenDisplay
{
    class KitchenDisplaySettingsViewController : PrinterSettingsViewController
    {
        private ITextBox _serverAddress;
        private readonly PrinterSettingsHelper<KitchenDisplaySettings> _settingsHelper;


		public KitchenDisplaySettingsViewController(IViewService viewService, IMessageBox messageBox, PrinterSettingsHelper<KitchenDisplaySettings> settingsHelper)
			: base(viewService, messageBox)
		{
            _settingsHelper = settingsHelper;
        }

        protected override void SetupView()
        {
            // PrinterType comes from the base class and selects which stored settings entry is
            // read and later written.
            var settings = _settingsHelper.GetSettings(PrinterType);

            _serverAddress = AddTextBox();
            _serverAddress.Label = "Server Address";
            _serverAddress.KeyboardType = TextBoxKeyboard.Qwerty;
            _serverAddress.Text = settings.ServerAddress;
        }

        protected override void Accept()
        {
            // Settings are fetched again here instead of being kept from SetupView.
            var settings = _settingsHelper.GetSettings(PrinterType);

            if (!string.IsNullOrEmpty(_serverAddress.Text))
            {
                settings.ServerAddress = _serverAddress.Text;
            }

            _settingsHelper.SaveSettings(PrinterType, settings);


            base.Accept();
        }

        protected override bool Validate()
        {
            // Whitespace-only text is not empty, so it passes this check.
            if (string.IsNullOrEmpty(_serverAddress.Text))
            {
                return false;
            }

            return true;
        }

    }
}
