namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// One of a customer's appointments on the customer's card.
    /// </summary>
    public class AppointmentViewModel : ViewModelBase
    {
        public AppointmentViewModel(Public.Model.Appointment appointment)
        {
            Model = appointment;
        }

        public Public.Model.Appointment Model { get; }

        /// <summary>
        /// Start 9:00 and Finish 9:45 give "45 minutes". The notes go on a second line only when
        /// there are some.
        /// </summary>
        public override string ToString() =>
            Model.Start.ToShortDateString() + " " + Model.Start.ToShortTimeString() + " - " + (Model.Finish - Model.Start).TotalMinutes + " minutes" +
            (string.IsNullOrEmpty(Model.Notes) ? string.Empty : "\r\n" + Model.Notes);
    }
}
