/*
 * Shows a kiosk question box set up by KioskMessageBoxParams, with a negative and a positive
 * button. Each can be hidden, styled, given a timeout and given beeps. The positive button ends in
 * Button1Click and the negative in Button2Click; each plays its configured beeps, pops the box,
 * then invokes its action. A button with a timeout is handed to ButtonCountdown instead of having
 * Clicked subscribed, and ViewUnloaded cancels those countdowns.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Kiosk;

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    public class KioskMessageBoxController : KioskControllerBase<IKioskMessageBoxView>
    {
        private readonly ISystemSettings _systemSettings;
        private readonly ISaleManager _saleManager;
        private readonly IBeepPlayer _beepPlayer;
        /// <summary>
        /// Created only for buttons that have a timeout; cancelled and cleared in ViewUnloaded.
        /// </summary>
        private ButtonCountdown _negativeTimeout;
        private ButtonCountdown _positiveTimeout;

        public KioskMessageBoxController(IViewService viewService, IMessageBox messageBox, ISystemSettings systemSettings, ISaleManager saleManager, IExtendedSettingsHelper extendedSettingsHelper, IBeepPlayer beepPlayer) : base(viewService, messageBox, saleManager, extendedSettingsHelper)
        {
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _beepPlayer = beepPlayer;
        }

        /// <summary>
        /// Must be set before the view loads; a null value makes ViewLoaded pop the box straight
        /// away.
        /// </summary>
        public KioskMessageBoxParams Params { get; set; }

        protected override void ViewLoaded()
        {
            if (Params == null)
            {
                PopViewController();
                return;
            }

            View.Title = Params.Title;
            View.Message.Text = Params.Message;
            // An empty or null message hides the message control instead of leaving a blank area.
            View.Message.Visible = !string.IsNullOrEmpty(Params.Message);
            View.Icon = Params.Icon;
            if (Params.Button1Visible)
            {
                View.Negative.Text = Params.Button1Text;
                View.Negative.Visible = true;
                View.NegativeIcon = Params.Button1Icon;
                View.NegativeColor = Params.Button1Color;
                if (Params.Button1Timeout.HasValue)
                {
                    // The negative button is wired to Button2Click, which runs Button2Action and
                    // Button1Beeps; the positive button is wired the other way round.
                    _negativeTimeout = new ButtonCountdown(View.Negative, Button2Click, Params.Button1Text, Params.Button1Timeout.Value, View, Params.Button1TimeoutVisible);
                }
                else
                {
                    View.Negative.Clicked += (s, e) =>
                    {
                        if (Params?.Button2Beeps != null)
                        {
                            _beepPlayer?.PlayNegative(Params.Button2Beeps.Value);
                        }
                        Button2Click();
                    };
                }
            }
            else
            {
                View.Negative.Visible = false;
            }

            if (Params.Button2Visible)
            {
                View.Positive.Text = Params.Button2Text;
                View.Positive.Visible = true;
                View.PositiveIcon = Params.Button2Icon;
                View.PositiveColor = Params.Button2Color;
                if (Params.Button2Timeout.HasValue)
                {
                    // The positive button ends in Button1Click, so it runs Button1Action and
                    // Button2Beeps.
                    _positiveTimeout = new ButtonCountdown(View.Positive, Button1Click, Params.Button2Text, Params.Button2Timeout.Value, View, Params.Button2TimeoutVisible);
                }
                else
                {
                    View.Positive.Clicked += (s, e) => { Button1Click(); };
                }
            }
            else
            {
                View.Positive.Visible = false;
            }
        }

        /// <summary>
        /// Pops before invoking Button1Action, so the action runs with the box already gone. An
        /// action that pops again therefore closes the screen beneath, as the remove-item prompt in
        /// KioskOptionsController does.
        /// </summary>
        private void Button1Click()
        {
            // Button2BeepsPositive picks the tone; a null count plays nothing.
            if (Params.Button2Beeps != null)
            {
                if (Params.Button2BeepsPositive)
                {
                    _beepPlayer?.PlayPositive(Params.Button2Beeps.Value);
                }
                else
                {
                    _beepPlayer?.PlayNegative(Params.Button2Beeps.Value);
                }
            }

            PopViewController();
            Params?.Button1Action?.Invoke();
        }

        /// <summary>
        /// Mirror of Button1Click for the negative button: Button1Beeps, then the pop, then
        /// Button2Action.
        /// </summary>
        private void Button2Click()
        {
            if (Params.Button1Beeps != null)
            {
                if (Params.Button1BeepsPositive)
                {
                    _beepPlayer?.PlayPositive(Params.Button1Beeps.Value);
                }
                else
                {
                    _beepPlayer?.PlayNegative(Params.Button1Beeps.Value);
                }
            }

            PopViewController();
            Params?.Button2Action?.Invoke();
        }

        public override void ViewUnloaded()
        {
            // When the box unloads, both countdowns are cancelled with false and their references
            // are dropped.
            _negativeTimeout?.Cancel(false);
            _positiveTimeout?.Cancel(false);
            _negativeTimeout = null;
            _positiveTimeout = null;
            base.ViewUnloaded();
        }
    }

    /// <summary>
    /// The Button1 text, icon, colour and timeout style the negative button, and the Button2 ones
    /// style the positive button. Button1Action, however, runs from the positive button and
    /// Button2Action from the negative one.
    /// </summary>
    public class KioskMessageBoxParams
    {
        public ButtonIcon? Icon { get; set; } = null;
        public string Title { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Hides Button1 and gives Button2 a timeout of 15 by default. The only visible button is
        /// the positive one, handed to ButtonCountdown with Button1Click, so the action to run
        /// belongs in Button1Action.
        /// </summary>
        public static KioskMessageBoxParams PositiveOnly(string title, int timeOut = 15, ButtonIcon? icon = null, string text = "Yes")
        {
            return new KioskMessageBoxParams()
            {
                Title = title,
                Button1Visible = false,
                Button2Visible = true,
                Button2Timeout = timeOut,
                Icon = icon,
                Button2Text = text
            };
        }

        public bool Button1Visible { get; set; } = true;

        public string Button1Text { get; set; } = "No";

        public ButtonIcon? Button1Icon { get; set; } = ButtonIcon.Cross;

        public bool Button2Visible { get; set; } = true;

        public string Button2Text { get; set; } = "Yes";

        public ButtonIcon? Button2Icon { get; set; } = ButtonIcon.Tick;
        public Action Button2Action { get; set; }
        public int? Button1Timeout { get; set; }
        public bool Button1TimeoutVisible { get; set; }
        public Colors? Button1Color { get; set; }
        public Action Button1Action { get; set; }
        /// <summary>
        /// Count played by Button2Click, which belongs to the negative button; null means no beep.
        /// </summary>
        public int? Button1Beeps { get; set; }
        public bool Button1BeepsPositive { get; set; }
        public Colors? Button2Color { get; set; }
        public int? Button2Timeout { get; set; }
        public bool Button2TimeoutVisible { get; set; }
        public int? Button2Beeps { get; set; }
        public bool Button2BeepsPositive { get; set; }
    }
}
