/*
 * A WPF user control that shows one Appointment and writes edits straight through to it. Each
 * property setter stores the value on the wrapped Appointment and then refreshes its text block.
 * For name, phone and notes, the setter also collapses the field's container when the value is
 * null or empty. The item constructor assigns Appointment first and then passes each field back
 * through the setters to fill in the visuals. Click fires on mouse-up only when a mouse-down on
 * this control came before it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for AppointmentControl.xaml
    /// </summary>
    public partial class AppointmentControl : UserControl
    {
        /// <summary>
        /// Set by MouseDown and cleared after MouseUp raises Click, so a button released over the
        /// control after being pressed elsewhere raises nothing.
        /// </summary>
        bool _mouseDown = false;

        public event RoutedEventHandler Click;

        public string CustomerName
        {
            get { return this.Appointment.CustomerName; }
            set
            {
                this.Appointment.CustomerName = value;
                nameText.Text = CustomerName;
                NameContainer.Visibility = string.IsNullOrEmpty(CustomerName) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string Phone
        {
            get { return this.Appointment.Phone; }
            set
            {
                this.Appointment.Phone = value;
                phoneText.Text = Phone;
                PhoneContainer.Visibility = string.IsNullOrEmpty(Phone) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string Notes
        {
            get { return this.Appointment.Notes; }
            set
            {
                this.Appointment.Notes = value;
                notesText.Text = Notes;
                NotesContainer.Visibility = string.IsNullOrEmpty(Notes) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public DateTime Start
        {
            get { return this.Appointment.Start; }
            set
            {
                this.Appointment.Start = value;
                UpdateDateText();
            }
        }

        public DateTime End
        {
            get { return this.Appointment.End; }
            set
            {
                this.Appointment.End = value;
                UpdateDateText();
            }
        }

        void UpdateDateText()
        {
            var x = End;
            // The hyphen is a literal in the format string, so in an en-US culture a 9:05 start
            // and a 10:30 end display as "9:05 AM-10:30 AM".
            dateText.Text = this.Appointment.Start.ToString("h:mm tt-") + this.Appointment.End.ToString("h:mm tt");
        }

        public AppointmentControl()
        {
            InitializeComponent();
            this.MouseDown += Appointment_MouseDown;
            this.MouseUp += Appointment_MouseUp;
            // ZIndex 3 draws the control above siblings in the same Panel that have a lower
            // ZIndex.
            Panel.SetZIndex(this, 3);
        }

        public Appointment Appointment { get; private set; }

        public AppointmentControl(Appointment item)
        {
            InitializeComponent();
            this.MouseDown += Appointment_MouseDown;
            this.MouseUp += Appointment_MouseUp;
            // Appointment must be assigned before the setters below run, because every setter
            // writes through to it.
            Appointment = item;
            Start = item.Start;
            End = item.End;
            CustomerName = item.CustomerName;
            Phone = item.Phone;
            Notes = item.Notes;
            Panel.SetZIndex(this, 3);
        }

        private void Appointment_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void Appointment_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Appointment_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_mouseDown) return;
            // The MouseButtonEventArgs is passed on to Click subscribers as the RoutedEventArgs.
            if (Click != null)
                Click(this, e);
            _mouseDown = false;
        }

        private void Appointment_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _mouseDown = true;
        }
    }
}
