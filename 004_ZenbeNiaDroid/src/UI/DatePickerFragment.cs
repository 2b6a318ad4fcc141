/*
 * Wraps the platform date picker dialog in a fragment. The dialog opens on Date, and the chosen
 * day is handed to the callback supplied through NewInstance.
 */
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using System;
using Android.OS;
using Android.App;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidDialog = Android.App.Dialog;

namespace ZenbeNia.Droid.UI
{
	public class DatePickerFragment : AndroidX.Fragment.App.DialogFragment, DatePickerDialog.IOnDateSetListener
	{
        #region Properties

        public static readonly string TAG = $"X:{typeof(DatePickerFragment).Name.ToUpper()}";

        private Action<DateTime> _dateSelectedHandler = a => { };

        public DateTime Date { get; set; } = DateTime.Now;

        #endregion

        #region Methods

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
		{
			return new DatePickerFragment
			{
				_dateSelectedHandler = onDateSelected
			};
		}

		public override AndroidDialog OnCreateDialog(Bundle savedInstanceState)
		{
			// The platform picker counts months from zero, so a Date in March (3) opens the picker
			// at month 2.
			return new DatePickerDialog(Activity, this, Date.Year, Date.Month - 1, Date.Day);
		}

		public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
		{
            // Applies the reverse shift, so picker month 0 becomes January. The result has no time
            // of day.
            var selectedDate = new DateTime(year, month + 1, dayOfMonth);
            Date = selectedDate;
            _dateSelectedHandler(selectedDate);
        }
		#endregion
	}
}
