/*
 * Edits the connection settings for the payment service. Host, port and HTTPS are always shown,
 * while the receipt-printer and request-logging options appear only in KonamiMode. Validate and
 * Accept both parse the port, and Accept writes the fields back to settings and calls the base
 * Accept only when the port is a valid integer.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Eftpos.Linkly.Mpos
{
    internal class LinklyMposConfigureController : EftposConfigureController
    {
        private readonly LinklyMposSettings _settings;
        private ITextBox _host;
        private ITextBox _port;
        private ICheckBox _https;
        private ICheckBox _printOnReceiptPrinter;
        private ICheckBox _logRequests;

        public LinklyMposConfigureController(LinklyMposSettings settings, IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
            _settings = settings;
        }

        protected override void SetupView()
        {
            _host = AddTextBox();
            _host.Hint = "localhost";
            _host.Text = _settings.Host;
            _host.Label = "Host";
            _port = AddTextBox();
            _port.Hint = "8000";
            _port.Text = _settings.Port.ToString();
            _port.Label = "Port";

            _https = AddCheckBox("HTTPS");
            _https.Checked = _settings.Https;

            _printOnReceiptPrinter = AddCheckBox("Print On Receipt Printer");
            _printOnReceiptPrinter.Checked = _settings.PrintOnReceiptPrinter;
            // Hidden check boxes still hold their loaded values, so Accept writes them back
            // unchanged when KonamiMode is off.
            _printOnReceiptPrinter.Visible = KonamiMode;

            _logRequests = AddCheckBox("Log Requests");
            _logRequests.Checked = _settings.LogRequestsToFile;
            _logRequests.Visible = KonamiMode;

            View.Title = "Linkly Settings";
        }

        protected override void Accept()
        {
            // Returns without calling base.Accept, so no setting is saved when the port text is
            // not an integer.
            if(!int.TryParse(_port.Text, out int port))
            {
                MessageBox.ShowMessage("Error", "Invalid port");
                return;
            }

            _settings.Port = port;
            // Saved as typed; an empty host makes LinklyMposApiClient use 127.0.0.1.
            _settings.Host = _host.Text;
            _settings.PrintOnReceiptPrinter = _printOnReceiptPrinter.Checked;
            _settings.LogRequestsToFile = _logRequests.Checked;
            _settings.Https = _https.Checked;
            base.Accept();
        }

        protected override bool Validate()
        {
            // Only the port is checked, and any integer passes, including 0 or a negative number.
            return int.TryParse(_port.Text, out int _);
        }
    }
}
