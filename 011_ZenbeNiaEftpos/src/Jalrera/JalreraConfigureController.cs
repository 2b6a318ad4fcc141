/*
 * Shows the terminal settings form filled from JalreraSettings, saves the edited values back on
 * accept, and offers an RKI button. SetupView reads each stored value into its control. Accept
 * parses port and timeout first and writes all settings only when both parse. The RKI path runs
 * Validate, asks for a username and then a password, and PerformRki builds its own
 * JalreraApiClient from the text currently in the form, so RKI uses unsaved edits rather than
 * stored settings.
 */
using System;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Eftpos.Jalrera
{
    /// <summary>
    /// Settings form for the terminal connection. Values are written to JalreraSettings only when
    /// Accept passes its checks, so a cancelled form leaves stored settings untouched.
    /// </summary>
    internal class JalreraConfigureController : EftposConfigureController
    {
        private readonly JalreraSettings _settings;
        private ITextBox _host;
        private ITextBox _port;
        private ITextBox _timeout;
        /// <summary>
        /// Enum-derived combo items, kept so the stored CustomerReceipt value can be matched to one
        /// of these items when the form opens.
        /// </summary>
        private object[] _receiptItems;
        private IComboBox _customerReceipt;
        private ICheckBox _async;
        private ICheckBox _alwaysPrintsettlement;

        public JalreraConfigureController(JalreraSettings settings, IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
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
            // The hints show the same port and timeout defaults that JalreraSettings falls back
            // to, 5643 and 300.
            _port.Hint = 5643.ToString();
            _port.Text = _settings.Port.ToString();
            _port.Label = "Port";
            
            _timeout = AddTextBox();
            _timeout.Hint = 300.ToString();
            _timeout.Text = _settings.TimeoutDuration.ToString();
            _timeout.Label = "Timeout (seconds)";
            // The timeout box is shown only when KonamiMode is true, yet Accept still parses its
            // text, which starts as the stored TimeoutDuration.
            _timeout.Visible = KonamiMode;

            _receiptItems = ComboBoxItemHelper.FromEnum<JalreraPrintSettings>();
            _customerReceipt = AddComboBox();
            _customerReceipt.Text = "Customer Receipt";
            _customerReceipt.Items = _receiptItems;
            // The combo items are built from the JalreraPrintSettings enum, so adding an enum member
            // adds a choice here with no other change.
            _customerReceipt.SelectedItem = ComboBoxItemHelper.EnumValue(_receiptItems, _settings.CustomerReceipt);
            
            _alwaysPrintsettlement = AddCheckBox("Always Print Settlement");
            _alwaysPrintsettlement.Checked = _settings.AlwaysPrintSettlement;
            
            _async = AddCheckBox("Async Mode");
            _async.Checked = _settings.Async;
            
            var button = AddButton();
            button.Text = "RKI";
            button.Clicked += (s, e) => StartRki();

            View.Title = "PaySuite Settings";
        }

        protected override void Accept()
        {
            // Port is checked before timeout, so when both are invalid only "Invalid port" is
            // shown.
            if (!int.TryParse(_port.Text, out var port))
            {
                MessageBox.ShowMessage("Error", "Invalid port");
                return;
            }

            if (!int.TryParse(_timeout.Text, out var timeout))
            {
                MessageBox.ShowMessage("Error", "Invalid timeout");
                return;
            }
            
            // Host is saved as typed, with no check. This point is reached only after both numeric
            // parses have succeeded.
            _settings.Port = port;
            _settings.Host = _host.Text;
            _settings.TimeoutDuration = timeout;
            _settings.CustomerReceipt = ComboBoxItemHelper.GetEnumValue<JalreraPrintSettings>(_customerReceipt);
            _settings.Async = _async.Checked;
            _settings.AlwaysPrintSettlement = _alwaysPrintsettlement.Checked;

            base.Accept();
        }
        
        /// <summary>
        /// Credentials are gathered in two steps. The password prompt opens only from the username
        /// callback, and PerformRki runs only from the password callback, so it always receives
        /// both values.
        /// </summary>
        private void StartRki()
        {
            if (!Validate())
            {
                MessageBox.ShowMessage("Error", "Invalid settings");
                return;
            }

            ViewService.ShowTextEntry(
                new TextEntryFlags
                {
                    CanCancel = true,
                    Title = "Enter RKI Username",
                    Keyboard = TextBoxKeyboard.Qwerty,
                    AllowBlank = false
                },
                (username) =>
                {
                    ViewService.ShowTextEntry(
                        new TextEntryFlags
                        {
                            CanCancel = true,
                            Title = "Enter RKI Password",
                            Keyboard = TextBoxKeyboard.Qwerty,
                            AllowBlank = false
                        },
                        (password) => PerformRki(username, password));
                });
        }
        
        private void PerformRki(string username, string password)
        {
            // The form text is copied here, before RunAsyncUiTask, and the closure uses these
            // copies, so the client is built from what the form held when the password was
            // entered.
            var host = _host.Text;
            var port = _port.Text;
            var timeout = _timeout.Text;

            RunAsyncUiTask(async () =>
            {
                // int.Parse is used without TryParse because StartRki ran Validate on this text
                // before showing the prompts.
                var apiClient = new JalreraApiClient(host, int.Parse(port), int.Parse(timeout));

                var response = await apiClient.Rki(username, password);

                // A Success other than "1" is treated as failure, as is a null response; the message falls
                // back to "Empty message" when no response text exists.
                if (response == null || response.Response?.Success != "1")
                {
                    // Some RKI errors seem to use HTTP Errors rather than returning a Merchant Response
                    throw new Exception(response?.Response?.ResponseText ?? "Empty message");
                }
            }, "Performing RKI", "Failed To RKI");
        }

        /// <summary>
        /// An unparsable port returns false without reading the timeout. The timeout must lie
        /// strictly between 10 and 3600, so 300 passes while 10 and 3600 both fail. StartRki calls
        /// this before prompting for credentials.
        /// </summary>
        protected override bool Validate()
        {
            return int.TryParse(_port.Text, out _) &&
                   int.TryParse(_timeout.Text, out var timeout) &&
                   timeout is > 10 and < 3600;
        }
    }
}
