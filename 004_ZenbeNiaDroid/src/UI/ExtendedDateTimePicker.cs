/*
 * Turns an outlined text box into a read-only date-and-time field. A tap opens a date picker;
 * choosing a date opens a time picker, and each choice updates Value. Setting Value renders the
 * text as the short date followed by the short time. Focus, selection and the keyboard are
 * disabled, so the value can only change through the pickers or in code.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.DateTimePicker")]
    public class ExtendedDateTimePicker : ExtendedTextBoxOutlined
    {
        #region Fields

        private DateTime _dateValue;
        private bool _hasSetup;

        #endregion

        #region Constructor

        public ExtendedDateTimePicker(Context context) : base(context) { Setup(); }

        public ExtendedDateTimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { Setup(); }

        public ExtendedDateTimePicker(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Setup(); }

        #endregion

        #region Methods

        private void Setup()
        {
            // The guard makes a repeated Setup call harmless instead of attaching a second click
            // handler.
            if (_hasSetup)
            {
                return;
            }

            TextBox.Click += DatePicker_Click;
            Focusable = false;
            TextBox.Focusable = false;

            TextBox.SetTextIsSelectable(false);

            KeyboardType = null;

            // Starts at the current moment, so the field is never shown blank.
            Value = DateTime.Now;

            _hasSetup = true;
        }

        private void DatePicker_Click(object sender, EventArgs e)
        {
            var frag = DatePickerFragment.NewInstance(date =>
            {
                // Keeps the current time of day while changing the date, then chains straight into
                // the time picker.
                Value = new DateTime(date.Year, date.Month, date.Day, Value.Hour, Value.Minute, Value.Second);
                ShowTime();
            });

            frag.Date = Value;

            frag.Show(((AndroidX.Fragment.App.FragmentActivity)ViewBase.Current).SupportFragmentManager, DatePickerFragment.TAG);
        }

        private void ShowTime()
        {
            var frag = TimePickerFragment.NewInstance(time =>
            {
                // Keeps the seconds from the previous value; for example, 10:15:42 with 14:30
                // chosen becomes 14:30:42.
                Value = new DateTime(Value.Year, Value.Month, Value.Day, time.Hour, time.Minute, Value.Second);
            });

            frag.Time = Value;

            frag.Show(((AndroidX.Fragment.App.FragmentActivity)ViewBase.Current).SupportFragmentManager, TimePickerFragment.TAG);
        }

        public DateTime Value
		{
			get => _dateValue;
			set
			{
				_dateValue = value;
                Text = value.ToShortDateString() + " " + value.ToShortTimeString();
			}
		}

		#endregion
	}
}
