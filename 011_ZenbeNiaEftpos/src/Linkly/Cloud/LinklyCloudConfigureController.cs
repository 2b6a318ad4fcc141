/*
 * Builds the configuration screen that pairs the device with Linkly Cloud and lets the user unpair
 * it. Pairing checks that three fields are filled in. It then runs a background UI task that posts
 * them through a new LinklyCloudApiClient for the ticked environment and stores the returned
 * secret in the shared settings. After that task, UpdateControls runs through UpdateUi and swaps
 * the pairing fields for the Unpair button. The stored secret drives the whole screen: it decides
 * which controls show, whether the sandbox box can change and whether the screen validates.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using System.Net;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;

namespace ZenbeNia.Eftpos.Linkly.Cloud
{
    internal class LinklyCloudConfigureController : EftposConfigureController
    {
        private readonly LinklyCloudSettings _linklyCloudSettings;
        private ITextBox _userName;
        private ITextBox _password;
        private ITextBox _pairCode;
        private IButton _pair;
        private IButton _unpair;
        private ICheckBox _sandBox;
        private object[] _receiptSettingsItems;
        private IComboBox _receipt;

        public LinklyCloudConfigureController(IViewService viewService, IMessageBox messageBox, LinklyCloudSettings linklyCloudSettings) : base(viewService, messageBox)
        {
            _linklyCloudSettings = linklyCloudSettings;
        }

        protected override void SetupView()
        {
            View.Title = "Linkly Cloud Configuration";
            _userName = AddTextBox("Username", "Enter username");
            _password = AddTextBox("Password", "Enter password");
            _password.KeyboardType = TextBoxKeyboard.IntegerPassword;
            _pairCode = AddTextBox("Pair Code", "Enter pair code");
            _pair = AddButton();
            _pair.Text = "Pair";
            _pair.Clicked += Pair_Clicked;
            _unpair = AddButton();
            _unpair.Text = "Unpair";
            _unpair.Clicked += _unpair_Clicked;
            _sandBox = AddCheckBox("SandBox");
            _sandBox.Checked = _linklyCloudSettings.Sandbox;
            // Shown only in KonamiMode or when sandbox is already on, so a device already set to
            // sandbox still shows the switch.
            _sandBox.Visible = KonamiMode || _linklyCloudSettings.Sandbox;
            // Each change is written straight to settings rather than waiting for Accept, which is
            // hidden below.
            _sandBox.CheckedChanged += (s, e) =>
            {
                _linklyCloudSettings.Sandbox = _sandBox.Checked;
            };
            UpdateControls();
            // Accept is hidden because each action saves as it happens. Validate only checks that
            // a secret exists.
            View.Accept.Visible = false;
        }

        private void Pair_Clicked(object sender, EventArgs e)
        {
            // The field values are read on the UI thread before the background task starts, and
            // the lambda captures those copies.
            var sandbox = _sandBox.Checked;
            var username = _userName.Text;
            var password = _password.Text;
            var pairCode = _pairCode.Text;
            if (string.IsNullOrEmpty(username))
            {
                MessageBox.ShowMessage("Error", "Username is required.");
                return;
            }

            if (string.IsNullOrEmpty(password))
            {
                MessageBox.ShowMessage("Error", "Password is required.");
                return;
            }

            if (string.IsNullOrEmpty(pairCode))
            {
                MessageBox.ShowMessage("Error", "Pair code is required.");
                return;
            }

            RunAsyncUiTask(async () =>
            {
                // Uses the sandbox choice captured at click time, plus any address overrides from
                // settings.
                var client = new LinklyCloudApiClient(sandbox ? LinklyEnvironment.Sandbox : LinklyEnvironment.Production, _linklyCloudSettings.UrlBase, _linklyCloudSettings.AuthUrl);
                var request = new PairRequest
                {
                    Username = username,
                    Password = password,
                    PairCode = pairCode
                };
                try
                {
                    PairResponse response = await client.Pair(request);
                    // Saving the secret is what marks the device as paired. The transaction
                    // processes later exchange it for tokens.
                    _linklyCloudSettings.Secret = response.Secret;
                }
                catch (CloudPaymentException ex)
                {
                    // A 401 from the auth service is rewrapped with a readable message. Any other
                    // failure is rethrown unchanged.
                    if (ex.HttpErrorCode == HttpStatusCode.Unauthorized)
                    {
                        throw new CloudPaymentException("Invalid username, password or pairing code.", ex);
                    }
                    
                    throw;
                }
            }, "Pairing", "Failed To Pair", null, () =>
            {
                // Refreshes the controls through UpdateUi so a stored secret hides the pairing
                // fields and shows Unpair.
                UpdateUi(UpdateControls);
            }, false);
        }

        private void UpdateControls()
        {
            // Example: with no secret, username, password, pair code and Pair show, Unpair hides
            // and the sandbox box is enabled. Once a secret is stored, each of these flips.
            _userName.Visible = _password.Visible = _pairCode.Visible = _pair.Visible = string.IsNullOrEmpty(_linklyCloudSettings.Secret);
            _unpair.Visible = !string.IsNullOrEmpty(_linklyCloudSettings.Secret);
            // The environment can only be changed while unpaired.
            _sandBox.Enabled = _pair.Visible;
        }
        
        /// <summary>
        /// This is an async void event handler. The catch-all stops any exception from the question
        /// dialog or from unpairing escaping it.
        /// </summary>
        private async void _unpair_Clicked(object sender, EventArgs e)
        {
            try
            {
                var result = await MessageBox.ShowQuestion(
                    "Unpair Linkly Cloud",
                    "Are you sure you want to unpair Linkly Cloud? This will remove the current token and require re-pairing.",
                    "Keep Pairing",
                    "Unpair",
                    null,
                    MessageBoxButtonStyle.Destructive);

                // Left is the "Keep Pairing" button. The question can't be dismissed, so only the
                // Unpair button goes on to unpair.
                if (result == MessageBoxButton.Button1)
                    return;
                
                // Clears the secret, token and expiry in one batch. Until the device is paired
                // again, the processes fail when they try to get a token.
                _linklyCloudSettings.Unpair();
                UpdateControls();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// The screen validates once a pairing secret is stored, matching ConfigIsValid in
        /// LinklyCloudEftpos.
        /// </summary>
        protected override bool Validate() => !string.IsNullOrEmpty(_linklyCloudSettings.Secret);
    }
}
