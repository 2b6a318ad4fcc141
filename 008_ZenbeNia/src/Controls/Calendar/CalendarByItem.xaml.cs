/*
 * Shows one day as a grid of half-hour rows, with a leading "None" column and one column per table
 * or staff member, and turns clicks into create, edit, delete and move actions. Show stores the
 * table and staff flags, rebuilds the columns only when the id-to-label map differs, and then
 * redraws the appointments; setting Day also redraws. Each column gets callbacks, so empty-slot
 * clicks reach ShowAddAppointment and appointment clicks reach ShowEditAppointment. Choosing Move
 * in the edit dialog puts the appointment in _movingAppointment, and the next empty-slot click
 * completes the move. Clicking another appointment or the cancel handler ends move mode instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.Calendar
{
    /// <summary>
    /// Interaction logic for CalendarByItem.xaml
    /// </summary>
    public partial class CalendarByItem : UserControl
    {
        /// <summary>
        /// Column id-to-label map last applied; SetupColumns compares against it to skip rebuilding
        /// identical columns.
        /// </summary>
        private Dictionary<int, string> _columns;
        private DateTime _day;
        /// <summary>
        /// Shared list of appointments for all days; RefreshAppointments filters it by Day, and the
        /// add and delete paths edit it in place.
        /// </summary>
        private List<Appointment> _appointments;
        /// <summary>
        /// Non-null while a move is pending; empty-slot clicks then relocate this appointment
        /// instead of opening the add dialog.
        /// </summary>
        private Appointment _movingAppointment;
        /// <summary>
        /// Column mode flags from Show; they decide whether a column id is matched against TableId,
        /// StaffId or both.
        /// </summary>
        private bool _table;
        private bool _staff;

        public event Action<Appointment> AppointmentDeleted;
        public event Action<Appointment> AppointmentModified;
        public event Action<Appointment> AppointmentCreated;

        public CalendarByItem()
        {
            this.InitializeComponent();

            // The time gutter is built once from the same Start, End and Interval each column
            // uses, so its labels line up with the slot rows.
            this.AddTimeRows();

            this.MoveAppointmentMessageContainer.Visibility = Visibility.Collapsed;
        }
        public AddAppointment AddAppointmentDialog { get; set; }
        public DateTime Day
        {
            get
            {
                return this._day;

            }
            set
            {
                this._day = value;
                // Changing the day redraws appointments against the existing columns.
                this.OnDayChanged();

            }
        }
        private void OnDayChanged()
        {
            this.RefreshAppointments();
        }

        private void AddTimeRows()
        {
            // Row 0 is kept for the header, so the first time label goes in row 1.
            this.TimeRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
            var current = CalendarByItemColumn.Start;
            var row = 1;

            do
            {
                // With Start 8:00, End 23:59 and a 30-minute Interval, the loop makes 32 labels,
                // 8:00 AM through 11:30 PM; 13:30 becomes "1:30 PM" and 12:00 stays "12:00 PM".
                var label = new TextBlock
                {
                    Text = (current.Hours > 12 ? current.Hours - 12 : current.Hours).ToString() + ":" + current.ToString("mm") + (current.Hours < 12 ? " AM" : " PM"),
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Margin = new Thickness(4),
                    FontSize = 10
                };

                this.TimeRoot.RowDefinitions.Add(new RowDefinition());
                Grid.SetRow(label, row);
                this.TimeRoot.Children.Add(label);

                row++;

                current = current.Add(CalendarByItemColumn.Interval);

            }
            while (current < CalendarByItemColumn.End);
        }

        /// <summary>
        /// The flags are stored before the appointments are placed, because RefreshAppointments
        /// reads them to match columns.
        /// </summary>
        public void Show(Dictionary<int, string> columns, bool table, bool staff, List<Appointment> appointments)
        {
            this._table = table;
            this._staff = staff;
            this.SetupColumns(columns, table, staff);
            this.SetupAppointments(appointments);
        }

        private void SetupAppointments(List<Appointment> appointments)
        {
            this._appointments = appointments;
            this.RefreshAppointments();
        }

        private void RefreshAppointments()
        {
            // SetupColumns adds only CalendarByItemColumn children to ColumnRoot, so the cast
            // covers every child.
            var columns = this.ColumnRoot.Children.Cast<CalendarByItemColumn>().ToArray();

            // Every refresh clears all columns first, so repeated refreshes never duplicate
            // controls.
            foreach (var c in columns)
            {
                c.RemoveAppointments();
            }

            if (this._appointments == null)
            {
                return;
            }

            //Year, Month & Day must match
            foreach (var appointment in this._appointments)
            {
                // Only the date part is compared here; the time of day decides the row inside the
                // column.
                if (appointment.Start.Year == this.Day.Year)
                {
                    if (appointment.Start.Month == this.Day.Month)
                    {
                        if (appointment.Start.Day == this.Day.Day)
                        { 
                            // Appointments with neither id go to the "None" column, the one column
                            // whose Id is null.
                            if (appointment.TableId == null && appointment.StaffId == null)
                            {
                                columns.First(c => c.Id == null).AddAppointment(appointment);
                            }
                            else
                            {
                                // With only table set, a column matches on TableId; with only
                                // staff set, it matches on StaffId; with both or neither set,
                                // either id can match. For example, table true and staff false
                                // makes the second clause false, so a StaffId equal to the column
                                // id is ignored. Appointments whose id has no column are not
                                // shown.
                                var column = columns.FirstOrDefault(c => c.Id != null && (((this._table || !this._staff) && c.Id == appointment.TableId) || ((this._staff || !this._table) && c.Id == appointment.StaffId)));

                                if (column != null)
                                {
                                    column.AddAppointment(appointment);
                                }
                            }
                        }
                    }
                }

            }
        }
        private void SetupColumns(Dictionary<int, string> columns, bool table, bool staff)
        {
            // The same dictionary reference means nothing changed.
            if (this._columns == columns)
            {
                return;
            }

            if (columns != null && this._columns != null)
            {
                // Equal count and every key present with the same label counts as unchanged; the
                // existing add handlers then keep the table and staff flags captured when they
                // were built.
                if (columns.Count == this._columns.Count)
                {
                    var notEqual = false;

                    foreach (var kvPair in columns)
                    {
                        if (!this._columns.ContainsKey(kvPair.Key) || this._columns[kvPair.Key] != kvPair.Value)
                        {
                            notEqual = true;
                            break;
                        }
                    }

                    if (notEqual == false)
                    {
                        return;
                    }
                }
            }

            // A null map leaves the current columns in place.
            if (columns == null)
            {
                return;
            }

            this._columns = columns;
            this.ColumnRoot.ColumnDefinitions.Clear();
            this.ColumnRoot.Children.Clear();

            // Grid column 0 holds the "None" column; it has no Id, and a click there creates an
            // appointment with neither id.
            this.ColumnRoot.ColumnDefinitions.Add(new ColumnDefinition());
            var nullColumn = new CalendarByItemColumn("None", start =>
            {
                this.ShowAddAppointment(start, null, null);
            },
               this.ShowEditAppointment);

            this.ColumnRoot.Children.Add(nullColumn);

            var col = 1;

            // The remaining columns follow in order of their labels, starting at grid column 1.
            foreach (var column in columns.OrderBy(c => c.Value))
            {
                this.ColumnRoot.ColumnDefinitions.Add(new ColumnDefinition());
                var emptyColumn = new CalendarByItemColumn(column.Value, column.Key, start =>
                {
                    // Depending on the flags captured here, the column key becomes the TableId,
                    // the StaffId, or both.
                    this.ShowAddAppointment(start, table ? column.Key : (int?)null, staff ? column.Key : (int?)null);
                },
                this.ShowEditAppointment);

                Grid.SetColumn(emptyColumn, col);
                this.ColumnRoot.Children.Add(emptyColumn);

                col++;
            }
        }

        private void ShowEditAppointment(Appointment appointment)
        {
            // Clicking an existing appointment during a move aborts the move instead of opening
            // the editor.
            if (this._movingAppointment != null)
            {
                MessageBox2.Show("Error", "Cannot move an appointment on top of another.", MessageBoxButton.OK, MessageBox2.Location.Middle, "Ok", "Cancel", "Yes", "No", MessageBox2.MessageBoxColor.Default);
                this.CancelMoveAppointment();
                return;
            }

            // The dialog returns true when changes are accepted, and it reports Delete or Move
            // through the appointment's flags.
            if (AddAppointmentDialog.Show(appointment, MainWindow.Calendar.AccessKey, MainWindow.Calendar.StaffId))
            {
                if (appointment.Delete)
                {
                    if (this._appointments.Contains(appointment))
                    {
                        this._appointments.Remove(appointment);
                    }

                    this.RefreshAppointments();

                    this.AppointmentDeleted?.Invoke(appointment);

                    return;

                }

                if (appointment.Move)
                {
                    // Move mode waits for the next empty-slot click in ShowAddAppointment while
                    // the banner is visible.
                    this._movingAppointment = appointment;
                    this.MoveAppointmentMessageContainer.Visibility = Visibility.Visible;
                    return;
                }

                this.RefreshAppointments();

                this.AppointmentModified?.Invoke(appointment);
            }
        }

        private void ShowAddAppointment(TimeSpan start, int? tableId, int? staffId)
        {
            if (this._movingAppointment != null)
            {
                // The duration is kept, so an appointment from 9:00 to 10:30 dropped on the 14:00
                // slot ends at 15:30.
                var duration = this._movingAppointment.End - this._movingAppointment.Start;
                this._movingAppointment.Start = new DateTime(this.Day.Year, this.Day.Month, this.Day.Day, start.Hours, start.Minutes, 0);
                this._movingAppointment.End = this._movingAppointment.Start + duration;

                // The table id takes precedence, so when both flags were set only TableId changes;
                // a drop on the None column sets Filter to empty and leaves the ids as they were.
                if (tableId != null)
                {
                    this._movingAppointment.TableId = tableId;
                }
                else if (staffId != null)
                {
                    this._movingAppointment.StaffId = staffId;
                }
                else
                {
                    this._movingAppointment.Filter = string.Empty;
                }

                // Listeners hear of the move before the redraw, and then move mode ends.
                this.AppointmentModified?.Invoke(this._movingAppointment);

                this.RefreshAppointments();

                this.CancelMoveAppointment();
                return;
            }

            // The dialog returns null when no appointment is created.
            var dialogAppointment = AddAppointmentDialog.Show(new DateTime(this.Day.Year, this.Day.Month, this.Day.Day, start.Hours, start.Minutes, 0), MainWindow.Calendar.AccessKey, MainWindow.Calendar.StaffId);

            if (dialogAppointment != null)
            {
                // Same id choice as a move: the table id wins when both are present.
                if (tableId != null)
                {
                    dialogAppointment.TableId = tableId;
                }
                else if (staffId != null)
                {
                    dialogAppointment.StaffId = staffId;
                }
                else
                {
                    dialogAppointment.Filter = string.Empty;
                }

                // The appointment is added to the shared list before AppointmentCreated is raised,
                // so the redraw includes it.
                this._appointments.Add(dialogAppointment);

                this.AppointmentCreated?.Invoke(dialogAppointment);

                this.RefreshAppointments();
            }
        }

        private void CancelMoveAppointment_Click(object sender, RoutedEventArgs e)
        {
            this.CancelMoveAppointment();
        }
        /// <summary>
        /// Leaves move mode and hides the banner; it also runs after a completed move and after an
        /// aborted one.
        /// </summary>
        public void CancelMoveAppointment()
        {
            this._movingAppointment = null;
            this.MoveAppointmentMessageContainer.Visibility = Visibility.Collapsed;
        }
    }
}
