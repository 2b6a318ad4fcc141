/*
 * States of an appointment, numbered 0 for New through 4 for Hold.
 */
namespace ZenbeNia.Public.Model
{
    public enum AppointmentState
    {
        New = 0,
        Accepted = 1,
        Rejected = 2,
        Break = 3,
        Hold = 4,
    }

}
