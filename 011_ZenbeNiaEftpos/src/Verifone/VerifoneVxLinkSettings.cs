/*
 * Builds a settings form that edits a VXLink terminal object's address, port and two
 * receipt-printing flags, and offers test, search and reset actions. SetupView fills the controls
 * from the terminal object, and Accept copies the control values back to it, so test and search
 * work on the typed values without saving them. Test and search run on a background task started
 * through RunAsyncUiTask and return to UpdateUi before they touch the view or show message boxes.
 * The manual-printing box is shown only while printing on the receipt printer is checked.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Eftpos.Verifone.VXLink;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Verifone
{
    class VerifoneVxLinkSettings : EftposConfigureController
    {
        /// <summary>
        /// Terminal object read when the form is built and written in Accept; test and reset also
        /// call into it.
        /// </summary>
        private readonly VerifoneVXLink _verifoneVXLink;

        private ITextBox _address;
        private ITextBox _port;
        private ICheckBox _printOnReceiptPrinter;
        private ICheckBox _manualReceiptPrinting;

        public VerifoneVxLinkSettings(IViewService viewService, IMessageBox messageBox, VerifoneVXLink verifoneVXLink)
            : base(viewService, messageBox)
        {
            _verifoneVXLink = verifoneVXLink;
        }

        protected override void SetupView()
        {
            View.Title = "Settings";

            View.Accept.Text = "Save";

            _address = AddTextBox();
            _address.Text = _verifoneVXLink.TerminalAddress;
            _address.Label = "IP Address";
            _address.Hint = "Enter terminal IP address";

            _port = AddTextBox();
            _port.Text = _verifoneVXLink.TerminalPort.ToString();
            _port.Label = "Port";
            _port.Hint = "Enter terminal port";

            _printOnReceiptPrinter = AddCheckBox("Print on receipt printer");
            _printOnReceiptPrinter.Checked = _verifoneVXLink.PrintOnReceiptPrinter;
            _printOnReceiptPrinter.CheckedChanged += (s, e) => UpdateDisablePrintOnReceiptPrinter();

            _manualReceiptPrinting = AddCheckBox("Manually print receipts");
            _manualReceiptPrinting.Checked = _verifoneVXLink.ManualReceiptPrinting;

            // Called once after both boxes exist, so the initial visibility matches the loaded
            // setting; the CheckedChanged handler only covers later changes.
            UpdateDisablePrintOnReceiptPrinter();

            var test = AddButton();
            test.Text = "Test";
            test.Clicked += TestButton_Clicked;

            var searchButton = AddButton();
            searchButton.Text = "Search";
            searchButton.Clicked += SearchButton_Clicked;

            var resetStateButton = AddButton();
            resetStateButton.Text = "Reset State";
            resetStateButton.Clicked += ResetStateButton_Clicked;
        }

       
        private void UpdateDisablePrintOnReceiptPrinter()
        {
            // This hides the manual option rather than clearing it, so its Checked value is still
            // saved in Accept while hidden.
            _manualReceiptPrinting.Visible = _printOnReceiptPrinter.Checked;
        }

        private void TestButton_Clicked(object sender, EventArgs e)
        {
            int port;
            // The port and address are checked before any background work starts, so bad input
            // gives an immediate message instead of a failed connection attempt.
            if (!int.TryParse(_port.Text, out port))
            {
                MessageBox.ShowMessage("Error", $"Invalid port.");
                return;
            }

            var address = _address.Text;
            if (String.IsNullOrEmpty(address))
            {
                MessageBox.ShowMessage("Error", "Empty terminal address.");
                return;
            }

            RunAsyncUiTask(() => TestVxLink(address, port), "Connecting", "Failed to connect to terminal.");
        }

        private async Task TestVxLink(string address, int port)
        {
            await Task.Run(async () =>
            {
                bool success = false;
                string error = "";

                // Test reports through callbacks, so the loop below polls the two captured
                // variables until one is set; if both are set, success wins.
                _verifoneVXLink.Test(address, port, () => success = true, e => error = e);
                var time = DateTime.Now;

                while (!success && String.IsNullOrEmpty(error))
                {
                    await Task.Delay(1);
                    // With no callback after 30 seconds, the thrown exception ends the task and
                    // propagates out of the awaited call to RunAsyncUiTask.
                    if ((DateTime.Now - time).TotalSeconds >= 30)
                        throw new Exception("Timout");
                }

                if (success)
                    UpdateUi(() => MessageBox.ShowMessage("Success", "Terminal appears to be working correctly."));
                else
                    UpdateUi(() => MessageBox.ShowMessage("Error", error));
            });
        }

        private void SearchButton_Clicked(object sender, EventArgs e)
        {
            // Search needs only the port; the address box is filled from the chosen result.
            if (int.TryParse(_port.Text, out int port))
                RunAsyncUiTask(() => SearchForVxLinkMachines(port), "Searching", "Failed to find any terminals.");
            else
                MessageBox.ShowMessage("Error", $"Invalid port {_port.Text}");
        }

        private async Task SearchForVxLinkMachines(int port)
        {
            await Task.Run(() =>
            {
                var addresses = EftposSearcher.Search(port);
                // An empty result becomes an exception, so the caller sees a failure instead of an
                // empty selector.
                if (addresses.Count == 0)
                    throw new Exception("Failed to find any terminals.");

                UpdateUi(() =>
                {
                    // Each found address becomes a menu item whose action copies it into the
                    // address box; nothing is stored on the terminal until Accept.
                    ViewService.ShowSelector("Select Device", addresses.Select(a => new ContextMenuItem(a, () => _address.Text = a)), true);
                });
            });
        }

        private async void ResetStateButton_Clicked(object sender, EventArgs e)
        {
            var res = await MessageBox.ShowQuestion("Reset State", "Transaction data may be lost!", "Cancel", "Reset State", null, MessageBoxButtonStyle.Destructive);
            // The question can't be dismissed, so only the Reset State button goes on to reset.
            if (res == MessageBoxButton.Button1)
                return;
            _verifoneVXLink.ResetState();
        }

        protected override void Accept()
        {
            // The address is trimmed before it is stored, while Validate and the test check the
            // untrimmed text.
            _verifoneVXLink.TerminalAddress = _address.Text.Trim();
            _verifoneVXLink.TerminalPort = int.Parse(_port.Text);
            _verifoneVXLink.PrintOnReceiptPrinter = _printOnReceiptPrinter.Checked;
            _verifoneVXLink.ManualReceiptPrinting = _manualReceiptPrinting.Checked;

            base.Accept();
        }

        protected override bool Validate()
        {
            // Requires a non-empty address and a port that parses as an int from 1 to 9999998.
            return (!String.IsNullOrEmpty(_address.Text) && !String.IsNullOrEmpty(_port.Text)
                && Int32.TryParse(_port.Text, out int port) && port > 0 && port < 9999999);
        }
    }
}
