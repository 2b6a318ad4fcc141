/*
 * Shows a one-field text entry screen configured by KioskInputParams, checks the entry, and
 * reports it through the Complete or Cancel callback before popping itself. A timer cancels the
 * input after TextInputTimeout. Typing restarts that timer, each failed check stops it while its
 * message shows, and ViewDidShow restarts it when the screen returns.
 */
namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    using System;
    using View.Kiosk;
    using AppLogic.Kiosk;
    using Platform;
    using Helpers;
    using AppLogic.Settings;
    using SaleManager;
    using Controls;

    public class KioskInputController : KioskControllerBase<IKioskInputView>
    {
        private KioskTimer _cancelTimer;

        public KioskInputParams Params { get; set; }

        public KioskInputController(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper) : base(viewService, messageBox, saleManager, extendedSettingsHelper)
        {
        }

        protected override void ViewLoaded()
        {
            // Params must be set before the screen loads, as ShowInput does in its push callback;
            // without it the screen closes at once.
            if(Params == null)
            {
                PopViewController();
                return;
            }

            View.Accept.Clicked += Accept_Clicked;
            View.Cancel.Clicked += Cancel_Clicked;
            View.Title = Params.Title ?? string.Empty;

            View.Input.KeyboardType = Params.KeyboardType;
            View.Input.Text = string.Empty;

            // The rule always allows firing, so only restarts hold off the timeout. The action
            // runs Cancel_Clicked through UpdateUi, so Params.Cancel is invoked just as for a
            // tapped Cancel.
            _cancelTimer = new KioskTimer(KioskSettings.TextInputTimeout)
            {
                Name = "Input Cancel Timer",
                Rule = () => true,
                Action = () => UpdateUi(() => Cancel_Clicked(this, EventArgs.Empty))
            };

            View.Input.Changed += (s, e) => _cancelTimer?.Restart();
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            _cancelTimer?.Restart();
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();

            _cancelTimer?.Stop();
            // Set to null so that the Changed handler's null-conditional Restart does nothing
            // after unload.
            _cancelTimer = null;
        }

        private void Cancel_Clicked(object sender, EventArgs e)
        {
            Params?.Cancel?.Invoke();
            PopViewController();
        }

        private void Accept_Clicked(object sender, EventArgs e)
        {
            // Checks run in order: empty, too short, too long. The empty test trims, but the
            // length checks and the value passed to Complete use the untrimmed text, so two spaces
            // pass when AllowEmpty is true and MinLength is 1.
            if(!Params.AllowEmpty && string.IsNullOrEmpty(View.Input.Text.Trim()))
            {
                // Stopped so the input is not cancelled behind the message box; ViewDidShow
                // restarts it on return.
                _cancelTimer.Stop();

                var messageParams = KioskMessageBoxParams.PositiveOnly(
                    "Please Enter Your Name", 
                    15,
                    ButtonIcon.Warning, 
                    "Ok");

                ShowMessageBox(messageParams);
                return;
            }

            if(View.Input.Text.Length < Params.MinLength)
            {
                _cancelTimer.Stop();

                var messageParams = KioskMessageBoxParams.PositiveOnly(
                    $"Please enter at least {Params.MinLength} characters", 
                    15, 
                    ButtonIcon.Warning, 
                    "Ok");
                ShowMessageBox(messageParams);
                return;
            }

            // With the name screen's MaxLength of 30, a 31-character entry stops here.
            if (View.Input.Text.Length > Params.MaxLength)
            {
                _cancelTimer.Stop();

                var messageParams = KioskMessageBoxParams.PositiveOnly(
                    $"Please enter no more than {Params.MaxLength} characters",
                    15,
                    ButtonIcon.Warning,
                    "Ok");
                ShowMessageBox(messageParams);
                return;
            }

            Params?.Complete?.Invoke(View.Input.Text);
            PopViewController();
        }
    }

    /// <summary>
    /// Defaults are MinLength 0, MaxLength 1000, AllowEmpty false and a Qwerty keyboard. Null
    /// callbacks are skipped.
    /// </summary>
    public class KioskInputParams
    {
        public bool AllowEmpty { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; } = 1000;
        public string Title { get; set; }
        public TextBoxKeyboard KeyboardType { get; set; } = TextBoxKeyboard.Qwerty;
        public Action<string> Complete { get; set; }
        public string EmptyValueErrorMessage { get; set; } = "Please enter a value";
        public Action Cancel { get; set; }
    }
}
