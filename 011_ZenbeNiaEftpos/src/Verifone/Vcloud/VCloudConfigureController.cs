/*
 * SetupView creates the controls that UpdateControls and the handlers use, and UpdateControls
 * keeps exactly one of the Pair and Unpair buttons visible according to the stored paired flag.
 * Unpairing only clears that flag on this register. Pairing calls the service inside
 * RunAsyncUiTask and sends its on-screen work back through UpdateUi.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Eftpos.Verifone.Vcloud
{
    /// <summary>
    /// Settings screen for the cloud terminal: the service address and receipt printing are saved
    /// on Accept; Pair asks for the terminal's serial number and pairs straight away.
    /// </summary>
    internal class VCloudConfigureController : EftposConfigureController
    {
        private readonly VerifoneVcloud _verifoneVcloud;
        private readonly VCloudSettings _settings;

        /// <summary>
        /// These stay null until SetupView runs, so UpdateControls and Accept depend on it having
        /// run first.
        /// </summary>
        private ITextBox _apiUrl;
        private ICheckBox _printOnReceiptPrinter;
        private IButton _pairButton;
        private IButton _unpairButton;

        public VCloudConfigureController(VerifoneVcloud verifoneVcloud, VCloudSettings settings, IViewService viewService, IMessageBox messageBox)
            : base(viewService, messageBox)
        {
            _verifoneVcloud = verifoneVcloud;
            _settings = settings;
        }

        protected override void SetupView()
        {
            View.Title = _verifoneVcloud.Name;
            View.Accept.Text = "Save";

            _apiUrl = AddTextBox();
            _apiUrl.Label = "Service Address";
            _apiUrl.Text = _settings.ApiUrl;

            _printOnReceiptPrinter = AddCheckBox("Print on receipt printer");
            _printOnReceiptPrinter.Checked = _settings.PrintOnReceiptPrinter;

            _pairButton = AddButton();
            _pairButton.Text = "Pair";
            _pairButton.Clicked += PairButton_Clicked;

            _unpairButton = AddButton();
            _unpairButton.Text = "Unpair";
            _unpairButton.Clicked += (s, e) =>
            {
                // The setter writes to storage straight away, so the register stays unpaired even
                // if the screen is then left without saving.
                _settings.IsPaired = false;
                UpdateControls();
            };

            UpdateControls();
        }

        private void UpdateControls()
        {
            _pairButton.Visible = !_settings.IsPaired;
            _unpairButton.Visible = _settings.IsPaired;
        }

        private void PairButton_Clicked(object sender, EventArgs e)
        {
            // Pairing goes to the address on screen, so it is saved first.
            _settings.ApiUrl = _apiUrl.Text.Trim();
            ViewService.ShowTextEntry(new TextEntryFlags
            {
                AcceptButtonText = "Pair",
                AllowBlank = false,
                CanCancel = true,
                Title = "Enter Terminal Serial Number",
            }, serialNumber => RunAsyncUiTask(async () =>
            {
                // The flag is set only after Pair returns, so a reply other than SUCCESS throws
                // and leaves the register unpaired.
                await _verifoneVcloud.ApiClient.Pair(serialNumber);
                _settings.IsPaired = true;
                // The message and button changes go through UpdateUi because this code runs after
                // an await, which may resume away from the UI thread.
                UpdateUi(() =>
                {
                    MessageBox.ShowMessage("Success", "Pairing completed successfully.");
                    UpdateControls();
                });
            }, "Pairing", "Failed To Pair"));
        }

        protected override void Accept()
        {
            // The address is trimmed before saving, the same as when pairing, so surrounding
            // spaces never reach the request URL.
            _settings.ApiUrl = _apiUrl.Text.Trim();
            _settings.PrintOnReceiptPrinter = _printOnReceiptPrinter.Checked;
            base.Accept();
        }

        protected override bool Validate()
        {
            // Only the address is checked: empty or whitespace-only text fails, and the checkbox
            // needs no check.
            return !string.IsNullOrWhiteSpace(_apiUrl.Text);
        }
    }
}
