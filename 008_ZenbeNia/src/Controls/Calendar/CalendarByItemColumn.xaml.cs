/*
 * Draws one calendar column: a header label, a grid of empty half-hour slot buttons, and
 * appointment controls laid over those rows. A slot click is turned back into a start time and
 * passed to the click callback, and an appointment click passes the appointment to the second
 * callback. The static Start, End and Interval are shared with the day view's time gutter, so both
 * build the same 32 rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.Calendar
{
    /// <summary>
    /// Interaction logic for CalendarByItemColumn.xaml
    /// </summary>
    public partial class CalendarByItemColumn : UserControl
    {
        readonly Action<TimeSpan> _click;
        readonly Action<Appointment> _appointmentClick;
        readonly List<AppointmentControl> _appointments = new List<AppointmentControl>();
        /// <summary>
        /// Public mutable statics read by every column and by the time gutter; changing them after
        /// controls are built leaves the existing rows as they are.
        /// </summary>
        public static TimeSpan Start = new TimeSpan(0, 8, 0, 0);
        public static TimeSpan End = new TimeSpan(0, 23, 59, 0);
        public static TimeSpan Interval = new TimeSpan(0, 0, 30, 0);

        public CalendarByItemColumn()
        {
            this.Setup();
        }

        public CalendarByItemColumn(string label, int id, Action<TimeSpan> click, Action<Appointment> appointmentClick)
        {
            this._click = click;
            this._appointmentClick = appointmentClick;

            this.Setup();

            this.ColumnLabel.Text = label;
            this.Id = id;
        }

        /// <summary>
        /// Constructor for the "None" column, which leaves Id null.
        /// </summary>
        public CalendarByItemColumn(string label, Action<TimeSpan> click, Action<Appointment> appointmentClick)
        {
            this._click = click;
            this._appointmentClick = appointmentClick;

            this.Setup();

            this.ColumnLabel.Text = label;
        }

        public int? Id { get; }

        private void Setup()
        {
            this.InitializeComponent();

            var current = Start;
            var row = 0;

            do
            {
                this.AppointmentRows.RowDefinitions.Add(new RowDefinition());

                var button = new CalendarByItemAddButton(current);

                // The handler passes the button itself so the start time can be derived from its
                // grid row.
                button.Click += (s, e) =>
				{
                    this.Click(button);
                };

                Grid.SetRow(button, row);
                this.AppointmentRows.Children.Add(button);

                row++;

                current = current.Add(Interval);

            }
            while (current < End);
        }

        private void Click(CalendarByItemAddButton button)
        {
            // Row 5 gives 8:00 plus 5 × 30 minutes, which is 10:30.
            var start = Start.Add(new TimeSpan(0, (int)(Interval.TotalMinutes * Grid.GetRow(button)), 0));
            this._click?.Invoke(start);
        }
        /// <summary>
        /// Only appointment controls are removed; the slot buttons stay.
        /// </summary>
        public void RemoveAppointments()
        {
            foreach(var c in this._appointments)
            {
                this.AppointmentRows.Children.Remove(c);
            }

            this._appointments.Clear();
        }
        public void RemoveAppointment(Appointment appointment)
        {
            foreach( var a in this._appointments.Where(a => a.Appointment == appointment))
            {
                this.AppointmentRows.Children.Remove(a);
            }
        }
        public AppointmentControl AddAppointment(Appointment appointment)
        {
            var difference = appointment.Start - Start;
            // Subtracting Start from the appointment's DateTime shifts it back, so an appointment
            // at 10:15 becomes 2:15, which is 135 minutes, and 135 / 30 truncates to row 4.
            var row = (int)(new TimeSpan(difference.Hour, difference.Minute, 0).TotalMinutes / Interval.TotalMinutes);

            // The rows spanned are the duration in intervals, truncated and at least one: 45
            // minutes spans 1 row and 90 minutes spans 3.
            var span = Math.Max(1, (int)(appointment.Duration.TotalMinutes / Interval.TotalMinutes));
            
            // Negative right and bottom margins let the control reach one pixel past its cells.
            var control = new AppointmentControl(appointment)
            {
                Margin = new Thickness(0, 0, -1, -1),
            };

            control.Click += (s, e) =>
            {
                this._appointmentClick?.Invoke(control.Appointment);
            };

            Grid.SetRow(control, row);
            Grid.SetRowSpan(control, span);

            // The control is tracked in _appointments so RemoveAppointments can take it out later.
            this.AppointmentRows.Children.Add(control);
            this._appointments.Add(control);

            return control;
        }
    }
}
