/*
 * A dialog that shows one day of appointments in a CalendarByItem. Its columns are keyed by table
 * ID when the business settings choose calendar mode by table, and by staff ID otherwise.
 * ShowAsync, or Show from the admin screen, stores the access key and staff ID that every API call
 * here uses, then ShowDay loads the columns and appointments inside an AsyncActionDialog and hands
 * them to the day view when the load succeeds. Create, modify and delete events from the day view
 * go to Submit, which posts to the API and reloads the current day after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;
using ZenbeNia.Api;
using ZenbeNia.Controls.Calendar;
using ZenbeNia.Controls.General;
using ZenbeNia.Master.Tables;

namespace ZenbeNia
{
    /// <summary>
    /// The appointment calendar: a day at a time, a column per table (when the business books by table) or per
    /// staff member. The appointments of the day shown come from the XML API, and each one added, changed or
    /// deleted on the calendar goes back to it.
    /// </summary>
    public class Calendar : AsyncDialog
    {
        /// <summary>
        /// The day view; its Day property is the day the navigation buttons step from.
        /// </summary>
        private readonly CalendarByItem _day = new CalendarByItem();
        private readonly TextBlock _dayText = new TextBlock { FontSize = 22, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(12, 0, 12, 0) };
        private Action _closed;
        /// <summary>
        /// A one-shot id, consumed by the next successful load.
        /// </summary>
        private int? _appointmentId;

        public Calendar()
        {
            Background = Brushes.White;
            var addAppointment = new AddAppointment { Visibility = Visibility.Collapsed };
            // The add dialog sits in the same root grid on top of the dock, collapsed until the
            // day view shows it.
            _day.AddAppointmentDialog = addAppointment;
            // New and changed appointments both post ModifyAppointment with the appointment's
            // ModifyPostString; a delete posts only the ID.
            _day.AppointmentCreated += a => Submit(a, ApiRequest.ApiAction.ModifyAppointment, a.ModifyPostString);
            _day.AppointmentModified += a => Submit(a, ApiRequest.ApiAction.ModifyAppointment, a.ModifyPostString);
            _day.AppointmentDeleted += a => Submit(a, ApiRequest.ApiAction.DeleteAppointment, "&id=" + a.ID);
            var bar = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4) };
            // Hands Close the callback given to ShowAsync; when opened through Show it is null.
            bar.Children.Add(Button("Close", () => Close(_closed)));
            // Steps from _day.Day, which changes only when a load succeeds. After a failed load
            // the arrows still step from the last day shown, not from the header text.
            bar.Children.Add(Button("<", () => ShowDay(_day.Day.AddDays(-1))));
            bar.Children.Add(Button("Today", () => ShowDay(DateTime.Today)));
            bar.Children.Add(Button(">", () => ShowDay(_day.Day.AddDays(1))));
            bar.Children.Add(_dayText);
            var root = new Grid();
            var dock = new DockPanel();
            DockPanel.SetDock(bar, Dock.Top);
            dock.Children.Add(bar);
            dock.Children.Add(_day);
            root.Children.Add(dock);
            root.Children.Add(addAppointment);
            Content = root;
        }

        public string AccessKey { get; private set; }
        public int? StaffId { get; private set; }

        private static ExtendedButton Button(string text, Action click)
        {
            var button = new ExtendedButton { Content = text, MinWidth = 80, Margin = new Thickness(0, 0, 4, 0) };
            button.Click += (s, e) => click();
            return button;
        }

        /// <summary>
        /// Shows today, or the day of the appointment asked for; closed runs once the calendar is closed.
        /// </summary>
        public void ShowAsync(int? staffId, string accessKey, Action closed, int? appointmentId)
        {
            // These are set before ShowDay because Load sends AccessKey and StaffId with the
            // request.
            StaffId = staffId;
            AccessKey = accessKey;
            _closed = closed;
            _appointmentId = appointmentId;
            MainWindow.Calendar = this;
            Show();
            ShowDay(DateTime.Today);
        }

        /// <summary>
        /// Opens the calendar over the screen, on today (the admin screen's form of ShowAsync).
        /// </summary>
        public void Show(string accessKey, int? staffId)
        {
            MainWindow.Current.AddAsyncDialog(this);
            // The admin form passes no close callback and no appointment to open on.
            ShowAsync(staffId, accessKey, null, null);
        }

        private void ShowDay(DateTime day)
        {
            _dayText.Text = day.ToLongDateString();
            // The mode is read on every load, so a settings change shows on the next day change.
            var byTable = BusinessProfile.Settings.HasFlag(BusinessSettings.CalendarModeByTable);
            Dictionary<int, string> columns = null;
            List<Appointment> appointments = null;
            new AsyncActionDialog
            {
                ActionMessage = "Loading Appointments",
                FailureMessage = "Failed To Load Appointments",
                Action = () =>
                {
                    // Grouping by ID and keeping the first name stops ToDictionary from throwing
                    // on a repeated ID.
                    columns = byTable
                        ? TableClient.GetTables().GroupBy(t => t.ID).ToDictionary(g => g.Key, g => g.First().Name)
                        : BusinessProfile.GetStaff().GroupBy(s => s.ID).ToDictionary(g => g.Key, g => g.First().FullName);
                    appointments = Load(day);
                },
                ActionSuccess = () =>
                {
                    // An appointment asked for by id opens the calendar on its day.
                    var wanted = _appointmentId.HasValue ? appointments.FirstOrDefault(a => a.ID == _appointmentId) : null;
                    // Cleared so later day changes are not pulled back to that appointment. The
                    // appointment is looked for only among those just loaded, so one outside the
                    // loaded window leaves the requested day.
                    _appointmentId = null;
                    _day.Show(columns, byTable, !byTable, appointments);
                    // Day is set after Show, so the day of the appointment asked for wins over the
                    // day loaded.
                    _day.Day = wanted?.Start.Date ?? day;
                    _dayText.Text = _day.Day.ToLongDateString();
                },
            }.Act();
        }

        private List<Appointment> Load(DateTime day)
        {
            // The window runs from midnight the day before to midnight two days after; for day D
            // that is D-1 00:00 to D+2 00:00, formatted with Appointment.SubmitDateTimeFormat and
            // escaped.
            var post = "&start=" + Uri.EscapeDataString(day.Date.AddDays(-1).ToString(Appointment.SubmitDateTimeFormat)) +
                       "&end=" + Uri.EscapeDataString(day.Date.AddDays(2).ToString(Appointment.SubmitDateTimeFormat));
            // Every Appointment element anywhere in the reply, found through the // XPath, becomes
            // an Appointment.
            return AdminApiFunctions.Call(ApiRequest.ApiAction.GetAppointments, AccessKey, StaffId, post).XmlResponse.SelectNodes("//Appointment").Cast<XmlNode>().Select(n => new Appointment(n)).ToList();
        }

        private void Submit(Appointment appointment, ApiRequest.ApiAction action, string post)
        {
            // On success the day shown is reloaded; on failure the view is left as it was.
            new AsyncActionDialog
            {
                ActionMessage = "Saving Appointment",
                FailureMessage = "Failed To Save Appointment",
                Action = () => AdminApiFunctions.Call(action, AccessKey, StaffId, post),
                ActionSuccess = () => ShowDay(_day.Day),
            }.Act();
        }
    }
}
