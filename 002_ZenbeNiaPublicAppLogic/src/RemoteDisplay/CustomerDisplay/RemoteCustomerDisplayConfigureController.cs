/*
 * Edits the customer display address in a configuration screen. SetupView adds a text box holding
 * the stored address and a Find button that fills it from the servers passed in at construction.
 * Validate rejects a blank address. Accept writes the text to RemoteCustomerDisplaySettings, whose
 * change event makes RemoteCustomerDisplay reconnect.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.CustomerDisplay
{
    class RemoteCustomerDisplayConfigureController : CustomerDisplayConfigureController
    {
        private readonly RemoteCustomerDisplaySettings _settings;
        /// <summary>
        /// A snapshot taken when the controller was created; Find never looks for new servers.
        /// </summary>
        private readonly CustomerDisplayServerDetails[] _servers;
        private ITextBox _ipAddress;

        public RemoteCustomerDisplayConfigureController(RemoteCustomerDisplaySettings settings, CustomerDisplayServerDetails[] servers, IViewService viewService, 
            IMessageBox messageBox) : base(viewService, messageBox)
        {
            _settings = settings;
            _servers = servers;
        }

        protected override void SetupView()
        {
            _ipAddress = AddTextBox();
            _ipAddress.Text = _settings.IpAddress;
            _ipAddress.Label = "Display IP Address";

            var find = AddButton();
            find.Clicked += Find_Clicked;
            find.Text = "Find";
        }

        private async void Find_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // No servers gives an error message, one fills the box directly, and more open a
                // selector. None of these save anything until Accept.
                if (_servers.Length == 0)
                {
                    await MessageBox.ShowMessage("Error", "No customer display found.\r\n\r\nMake sure customer display is switched on, connected to Wifi and the ZenbeNia Customer Display app is running.");
                }
                else if (_servers.Length == 1)
                {
                    _ipAddress.Text = _servers[0].IpAddress;
                    await MessageBox.ShowMessage("Success", "Customer display found.");
                }
                else
                {
                    ViewService.ShowSelector("Select Customer Display", _servers.Select(m => new ContextMenuItem(m.IpAddress, () =>
                    {
                        _ipAddress.Text = m.IpAddress;
                    })), true);
                }
            }
            catch
            {
                // Left blank intentionally
            }
        }

        protected override void Accept()
        {
            // Saving raises IpAddressChanged only when the text differs from the stored value.
            _settings.IpAddress = _ipAddress.Text;
            base.Accept();
        }

        protected override bool Validate()
        {
            return !string.IsNullOrEmpty(_ipAddress.Text);
        }
    }
}
