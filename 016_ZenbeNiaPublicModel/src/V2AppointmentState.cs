using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// New is the first member and so the default value, which means an unset state reads as not
    /// yet accepted.
    /// </summary>
    public enum V2AppointmentState
    {
        /// <summary>
        /// The request has not been accepted yet
        /// </summary>
        New,

        /// <summary>
        /// The request has been accepted
        /// </summary>
        Accepted,

        /// <summary>
        /// The request has been rejected
        /// </summary>
        Rejected
    }
}
