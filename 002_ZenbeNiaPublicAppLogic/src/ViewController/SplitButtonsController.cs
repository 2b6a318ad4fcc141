/*
 * Base for screens that offer preset buttons plus an "Other" quantity box accepting either an
 * integer or a decimal within configurable bounds. Subclasses set IntMode or DecimalMode, the
 * limits and StartingValue, build their buttons in SetupView, and override AcceptInt or
 * AcceptDecimal for the mode they use. Accept is enabled only while the text parses within range,
 * and AcceptCustom rechecks the same rule before dispatching.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public abstract class SplitButtonsController : ViewControllerBase<ISplitButtonsView>
    {
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// SetupView is called at the end of ViewLoaded, after the handlers and keyboard are in
        /// place.
        /// </summary>
        protected abstract void SetupView();

        /// <summary>
        /// Bounds are inclusive and default to 1..99 for both modes. IntMode is checked first, so
        /// with both modes set an in-range integer goes to AcceptInt.
        /// </summary>
        protected bool IntMode { get; set; }
        protected int IntMax { get; set; } = 99;
        protected int IntMin { get; set; } = 1;

        protected bool DecimalMode { get; set; }
        protected string StartingValue { get; set; } = string.Empty;
        protected decimal DecimalMax { get; set; } = 99;
        protected decimal DecimalMin { get; set; } = 1;

        protected SplitButtonsController(IViewService viewService, IMessageBox messageBox, IDeviceInfo deviceInfo) : base(viewService, messageBox)
        {
            _deviceInfo = deviceInfo;
        }

        protected override void ViewLoaded()
        {
            View.Cancel.Clicked += (s, e) => PopViewController();
            View.Quantity.Changed += (s, e) => UpdateAcceptCustom();
            View.Quantity.Label = "Other";
            View.Accept.Clicked += (s, e) => AcceptCustom();
            // If neither mode is set, the keyboard stays at its default and Accept never becomes
            // enabled.
            if (IntMode)
            {
                if (_deviceInfo.Platform != Platforms.Android || !_deviceInfo.IsTablet)
                {
                    View.Quantity.KeyboardType = Controls.TextBoxKeyboard.Integer;
                }

                View.Quantity.KeyboardType = Controls.TextBoxKeyboard.Integer;
            }
            else if (DecimalMode)
            {
                if (_deviceInfo.Platform != Platforms.Android || !_deviceInfo.IsTablet)
                {
                    View.Quantity.KeyboardType = Controls.TextBoxKeyboard.Decimal;
                }

                View.Quantity.KeyboardType = Controls.TextBoxKeyboard.Decimal;
            }
            SetupView();
        }

        private void AcceptCustom()
        {
            // With the defaults, "5" calls AcceptInt(5), while "0" or "100" are rejected without a
            // message. "2.5" fails the integer parse and goes to AcceptDecimal(2.5) only if
            // DecimalMode is also set.
            if (IntMode && int.TryParse(View.Quantity.Text, out var intValue) && intValue >= IntMin && intValue <= IntMax)
            {
                AcceptInt(intValue);
                return;
            }

            if (DecimalMode && decimal.TryParse(View.Quantity.Text, out var decValue) && decValue >= DecimalMin && decValue <= DecimalMax)
            {
                AcceptDecimal(decValue);
            }
        }

        /// <summary>
        /// The base implementations throw, so the mode a subclass enables must have its Accept
        /// method overridden.
        /// </summary>
        protected virtual void AcceptInt(int intValue)
        {
            throw new NotImplementedException("IntMode must override AcceptInt and not call base.AcceptInt");
        }

        protected virtual void AcceptDecimal(decimal decValue)
        {
            throw new NotImplementedException("DecimalMode must override AcceptDecimal and not call base.AcceptInt");
        }

        private void UpdateAcceptCustom()
        {
            if (IntMode && int.TryParse(View.Quantity.Text, out var intValue) && intValue >= IntMin && intValue <= IntMax)
            {
                View.Accept.Enabled = true;
            }
            else if (DecimalMode && decimal.TryParse(View.Quantity.Text, out var decValue) && decValue >= DecimalMin && decValue <= DecimalMax)
            {
                View.Accept.Enabled = true;
            }
            else
            {
                View.Accept.Enabled = false;
            }
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();
            // Each show resets the box to StartingValue and recomputes Accept, so an in-range
            // starting value can be accepted without editing.
            View.Quantity.Text = StartingValue;
            UpdateAcceptCustom();
        }
    }
}
