namespace ZenbeNia.Public.Model.Ecommerce
{
    /// <summary>
    /// Booking settings for products; by default customers are emailed on new, accepted and
    /// rejected and the owner on new.
    /// </summary>
    public class ProductBookingConfig
    {
        public int[] ProductIds { get; set; }
        public ProductBookingDateType DateType { get; set; } = ProductBookingDateType.Date;
        /// <summary>
        /// Shortest booking length, 30 by default.
        /// </summary>
        public int MinDuration { get; set; } = 30;
        public ProductBookingSettings Settings 
        { 
            get; 
            set; 
        } = ProductBookingSettings.EmailCustomerNew 
           | ProductBookingSettings.EmailCustomerAccepted 
           | ProductBookingSettings.EmailCustomerRejected 
           | ProductBookingSettings.EmailMeNewEnabled;

        /// <summary>
        /// default state for an order
        /// </summary>
        public AppointmentState DefaultState { get; set; }
        /// <summary>
        /// A list of emails the store owner would like to take note in cae of new bookings
        /// </summary>
        public string[] EmailMewNewTo { get; set; }

        public bool GetSetting(ProductBookingSettings setting)
        {
            return Settings.HasFlag(setting);
        }
        /// <summary>
        /// Sets or clears only the given flag bits.
        /// </summary>
        public void SetSetting(ProductBookingSettings setting, bool value)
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
    }
}
