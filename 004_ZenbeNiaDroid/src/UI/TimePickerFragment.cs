/*
 * Dialog fragment that shows a 12-hour time picker starting at Time and passes the chosen time to
 * the callback supplied through NewInstance.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;

namespace ZenbeNia.Droid.UI
{
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public static readonly string TAG = "X:" + typeof(TimePickerFragment).Name.ToUpper();
        /// <summary>
        /// Starts as an empty delegate, so OnTimeSet can call it without a null check.
        /// </summary>
        private Action<DateTime> _dateSelectedHandler = delegate { };

        public static TimePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            return new TimePickerFragment {_dateSelectedHandler = onDateSelected};
        }

        public DateTime Time { get; set; } = DateTime.Now;

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new TimePickerDialog(Activity, this, Time.Hour, Time.Minute, false);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            // Keeps the date from Time, replaces hour and minute and sets seconds to zero: a Time
            // of 09:15:42 and a pick of 14:30 give 14:30:00 on the same day.
            var selectedTime = new DateTime(Time.Year, Time.Month, Time.Day, hourOfDay, minute, 0);
            Time = selectedTime;
            _dateSelectedHandler(selectedTime);
        }
    }
}
