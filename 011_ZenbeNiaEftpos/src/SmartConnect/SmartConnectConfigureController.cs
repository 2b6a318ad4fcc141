/*
 * Builds the SmartConnect configuration screen with a Pair button, an Unpair button and a
 * Development checkbox. Pairing asks for a code through a text entry and sends it to the API
 * client inside an async UI task. On success it stores the paired flag, then shows a message and
 * refreshes the buttons through UpdateUi. Unpair only clears the stored flag. UpdateControls shows
 * exactly one of the two buttons, based on the stored IsPaired value, so it can only run after
 * SetupView has created them.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Eftpos.SmartConnect
{
    internal class SmartConnectConfigureController : EftposConfigureController
    {
        private readonly SmartConnectEftpos _smartConnectEftpos;
        private readonly SmartConnectSettings _smartConnectSettings;

        private IButton _pairButton;
        private IButton _clearPairButton;
        private ICheckBox _devEnvironment;
        private readonly ILogger _logger = LogManager.Get<SmartConnectConfigureController>();

        public SmartConnectConfigureController(SmartConnectEftpos smartConnectEftpos, SmartConnectSettings smartConnectSettings, IViewService viewService, IMessageBox messageBox) 
            : base(viewService, messageBox)
        {
            _smartConnectEftpos = smartConnectEftpos;
            _smartConnectSettings = smartConnectSettings;
        }

        protected override void SetupView()
        {
            _pairButton = View.AddButton();
            _pairButton.Text = "Pair";
            _pairButton.Clicked += PairButton_Clicked;
            
            _clearPairButton = View.AddButton();
            _clearPairButton.Text = "Unpair";
            _clearPairButton.Clicked += ClearPairButton_Clicked;
            
            _devEnvironment = View.AddCheckBox();
            _devEnvironment.Text = "Development";
            // Hidden unless KonamiMode is on or development is already enabled, so a device left
            // on development can still be switched back.
            _devEnvironment.Visible = KonamiMode || _smartConnectSettings.DevEnvironment;
            _devEnvironment.Checked = _smartConnectSettings.DevEnvironment;
            _devEnvironment.CheckedChanged += (s, e) =>
            {
                // Each toggle is saved at once; the default ApiUrl reads this setting, so later
                // requests go to the other host.
                _smartConnectSettings.DevEnvironment = _devEnvironment.Checked;
            };
            
            View.Title = _smartConnectEftpos.Name;
            // Settings are saved as they change, so no Accept button is needed.
            View.Accept.Visible = false;
            
            UpdateControls();
        }

        private void ClearPairButton_Clicked(object sender, EventArgs e)
        {
            // Only the local flag is cleared; no request is sent to the service.
            _smartConnectSettings.IsPaired = false;
            UpdateControls();
        }

        private void UpdateControls()
        {
            _pairButton.Visible = !_smartConnectSettings.IsPaired;
            _clearPairButton.Visible = _smartConnectSettings.IsPaired;
        }

        private void PairButton_Clicked(object sender, EventArgs e)
        {
            ViewService.ShowTextEntry(new TextEntryFlags
            {
                AcceptButtonText = "Start Pairing",
                AllowBlank = false,
                CanCancel = true,
                Title = "Enter Pairing Code",
            }, HandlePairEntry);
        }

        private void HandlePairEntry(string pairingCode)
        {
            // Errors are logged and then rethrown so they reach RunAsyncUiTask.
            async Task Task()
            {
                try
                {
                    await _smartConnectEftpos.ApiClient.Pair(pairingCode);
                    // Set only after Pair completes without throwing, so a failed pairing leaves
                    // the device unpaired.
                    _smartConnectSettings.IsPaired = true;
                    
                    // The message and button refresh go through UpdateUi because they run after
                    // the await.
                    UpdateUi(() =>
                    {
                        MessageBox.ShowMessage("Success", "Pairing completed successfully.");
                        UpdateControls();
                    });
                }
                catch (SmartConnectApiException ex)
                {
                    _logger.Exception("Pairing Error", ex);
                    // A 400 response is rewrapped with a readable message, keeping the original as
                    // the inner exception; other API errors are rethrown unchanged.
                    if (ex.StatusCode == HttpStatusCode.BadRequest)
                    {
                        throw new Exception("Invalid pairing code.", ex);
                    }
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Exception("Pairing Error", ex);
                    throw;
                }
            }

            RunAsyncUiTask(Task, "Pairing", "Failed To Pair");
        }

        protected override void Accept()
        {
            base.Accept();
        }

        protected override void Cancel()
        {
            base.Cancel();
        }

        /// <summary>
        /// Nothing needs checking here; pairing state is saved as it changes.
        /// </summary>
        protected override bool Validate()
        {
            return true;
        }
    }
}
