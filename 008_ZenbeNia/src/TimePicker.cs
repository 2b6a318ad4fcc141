using System;
using System.Linq;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Picks a time of day in quarter hours: an hour list and a minute list side by side.
    /// </summary>
    public class TimePicker : StackPanel
    {
        private readonly ComboBox _hour = new ComboBox { ItemsSource = Enumerable.Range(0, 24).ToList() };
        private readonly ComboBox _minute = new ComboBox { ItemsSource = new[] { 0, 15, 30, 45 } };

        public TimePicker()
        {
            Orientation = Orientation.Horizontal;
            Children.Add(_hour);
            Children.Add(_minute);
            Value = DateTime.Today;
        }

        public int Hour => (int)(_hour.SelectedItem ?? 0);

        public int Minute => (int)(_minute.SelectedItem ?? 0);

        /// <summary>
        /// Today at the picked time; a time that is set is rounded down to its quarter hour.
        /// </summary>
        public DateTime Value
        {
            get => DateTime.Today.AddHours(Hour).AddMinutes(Minute);
            set
            {
                _hour.SelectedItem = value.Hour;
                _minute.SelectedItem = value.Minute / 15 * 15;
            }
        }
    }
}
