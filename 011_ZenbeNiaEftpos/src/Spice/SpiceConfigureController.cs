/*
 * Builds the Spice settings screen: two receipt-printing checkboxes, a server address field and a
 * Ping button, each pre-filled from SpiceSettings. Edits stay only in the controls until Accept is
 * clicked. Accept then writes them back to SpiceSettings, which saves each one through ISettings.
 * Ping tests whatever address is currently typed, not the saved one, using a SpiceApiClient built
 * from the same settings.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using System;

namespace ZenbeNia.Eftpos.Spice
{
    internal class SpiceConfigureController : EftposConfigureController
    {
        #region Fields

        private ITextBox _server;
        private SpiceSettings _settings;

        private SpiceApiClient _client;

        private ICheckBox _printMerchantReceipt;
        private ICheckBox _printCustomerReceipt;

        #endregion

        public SpiceConfigureController(IViewService viewService, IMessageBox messageBox, ISystemSettings systemSettings, SpiceSettings settings)
            : base(viewService, messageBox)
        {
            _settings = settings;
            _client = new SpiceApiClient(settings, systemSettings);
        }

        protected override void SetupView()
        {
            View.Title = "Spice Settings";

            _printCustomerReceipt = View.AddCheckBox();
            _printCustomerReceipt.Checked = _settings.PrintCustomerReceipt;
            _printCustomerReceipt.Text = "Print Customer Receipt";

            _printMerchantReceipt = View.AddCheckBox();
            _printMerchantReceipt.Checked = _settings.PrintMerchantReceipt;
            _printMerchantReceipt.Text = "Print Merchant Receipt";

            _server = View.AddTextBox();
            _server.Text = _settings.Server;
            _server.Label = "Server";
            // The hint is only placeholder text matching DefaultServer; nothing is saved unless
            // the operator types a value.
            _server.Hint = "http://localhost:8282/";

            var pingButton = View.AddButton();
            pingButton.Text = "Ping";
            pingButton.Clicked += PingButton_Clicked;


            View.Accept.Clicked += Accept_Clicked;
        }

        private void Accept_Clicked(object sender, EventArgs e)
        {
            _settings.Server = _server.Text;
            _settings.PrintMerchantReceipt = _printMerchantReceipt.Checked;
            _settings.PrintCustomerReceipt = _printCustomerReceipt.Checked;
        }

        private void PingButton_Clicked(object sender, EventArgs e)
        {
            // The address is read on the UI thread before the async task starts, so edits made
            // while the ping runs do not change the address being tested.
            var server = _server.Text;

            // The two strings are the busy text and the failure title; on success a confirmation
            // message is shown.
            RunAsyncUiTask(
                async () =>
                {
                    await _client.Ping(server);
                },
                "Pinging Server",
                "Failed To Ping Server",
                null,
                () => MessageBox.ShowMessage("Success", "Pinged server successfully."),
                false);
        }

        /// <summary>
        /// Always valid; the server address and checkbox values are not checked.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }
    }
}
