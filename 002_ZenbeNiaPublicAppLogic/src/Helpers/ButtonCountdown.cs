/*
 * Counts a button down once per second, showing its text as "text (n)", and runs the completion
 * action when the count reaches zero or the button is clicked. The timer ticks on a thread-pool
 * thread, so every button change made from a tick goes through the view's UpdateUi. Any edit to a
 * text box, combo box or check box exposed as a property of the view cancels the countdown. Cancel
 * disposes and nulls the timer, and that null timer is what stops later ticks and switches the
 * label back to plain text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    // ReSharper disable once UnusedType.Global
    internal class ButtonCountdown
    {
        private string _buttonText;
        private int _seconds;
        private readonly int _initialSeconds;
        private readonly IView _view;
        private readonly bool _showCountdownText;

        private Timer _timer;
        private readonly IButton _button;
        private readonly Action _complete;

        public ButtonCountdown(IButton button, Action complete, string buttonText, int seconds, IView view, bool showCountdownText = true)
        {
            button.Clicked += Button_Clicked;
            _button = button;
            _complete = complete;
            _buttonText = buttonText;
            _seconds = seconds;
            _initialSeconds = seconds;
            _view = view;
            _showCountdownText = showCountdownText;
            // The first tick comes after one second; with seconds = 3 the label shows (3), then
            // (2), then (1), and the third tick calls DoComplete.
            _timer = new Timer(UpdateTimerTick, null, 1000, 1000);
            UpdateButtonText();
            AttachEvents(view);
        }

        /// <summary>
        /// Reads every readable public property of the view's runtime type and hooks cancel
        /// handlers to the controls it finds; these handlers stay attached after the countdown
        /// ends.
        /// </summary>
        private void AttachEvents(IView view)
        {
            var properties = new List<PropertyInfo>(view.GetType().GetProperties());
            foreach (var propertyInfo in properties)
            {
                if (!propertyInfo.CanRead)
                {
                    continue;
                }

                var value = propertyInfo.GetValue(view, null);

                var tb = value as ITextBox;
                if (tb != null)
                {
                    tb.Changed += (s, e) => { Cancel(true); };
                    continue;
                }

                var cb = value as IComboBox;
                if (cb != null)
                {
                    cb.SelectedItemChanged += (s, e) => { Cancel(true); };
                    continue;
                }

                var c = value as ICheckBox;
                if (c != null)
                {
                    c.CheckedChanged += (s, e) => { Cancel(true); };
                }
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            DoComplete();
        }

        private void DoComplete()
        {
            // Cancelling first stops further ticks; the action then runs only for a visible,
            // enabled button, so a hidden or disabled button just loses its countdown.
            Cancel(true);
            if (_button.Visible && _button.Enabled)
                _complete?.Invoke();
        }

        private void UpdateTimerTick(object state)
        {
            // Guards against a tick that was already running when Cancel cleared the timer.
            if (_timer == null)
            {
                return;
            }

            if(_seconds > 0)
            {
                _seconds--;
            }

            if (_seconds == 0)
            {
                _view.UpdateUi(DoComplete);
                return;
            }

            _view.UpdateUi(UpdateButtonText);
        }

        private void UpdateButtonText()
        {
            if (_timer == null || !_showCountdownText)
            {
                _button.Text = _buttonText;
            }
            else
            {
                _button.Text = string.Format("{0} ({1})", _buttonText, _seconds);
            }
        }

        public void SetButtonText(string text)
        {
            _buttonText = text;
            UpdateButtonText();
        }

        public void Cancel(bool restoreButtonText = false)
        {
            _timer?.Dispose();
            _timer = null;
            if (restoreButtonText && _button != null)
            {
                _button.Text = _buttonText;
            }
        }

        public void Restart()
        {
            _timer?.Dispose();
            _seconds = _initialSeconds;
            _timer = new Timer(UpdateTimerTick, null, 1000, 1000);
            _view.UpdateUi(UpdateButtonText);
        }
    }
}
