/*
 * Staff booking settings kept as flags with get and set helpers, a product id list, the default
 * appointment state and a list of disabled staff ids.
 */
using System.Linq;

namespace ZenbeNia.Public.Model.Ecommerce
{
    public class StaffBookingConfig
    {
        public StaffBookingSettings Settings
        {
            get;
            set;
        } = StaffBookingSettings.CanChooseStaff | StaffBookingSettings.EmailCustomerNotification;
        public int[] ProductIds { get; set; } = new int[] { };

        /// <summary>
        /// default state for an order
        /// </summary>
        public AppointmentState DefaultState { get; set; }

        public int[] DisabledStaff { get; set; }

        public bool GetSetting(StaffBookingSettings setting)
        {
            return Settings.HasFlag(setting);
        }
        public void SetSetting(StaffBookingSettings setting, bool value)
        {
            if (value)
            {
                Settings |= setting;
            }
            else
            {
                Settings &= ~setting;
            }
        }

        /// <summary>
        /// A staff id is available unless it appears in DisabledStaff, and a null list makes
        /// everyone available. For example, with {3, 7}, id 7 is unavailable and 5 is available.
        /// </summary>
        public bool GetAvailable(int id)
        {
            return DisabledStaff == null ||
                   DisabledStaff.All(s => s != id);
        }
    }
}
