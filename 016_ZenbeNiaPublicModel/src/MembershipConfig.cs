/*
 * Membership on/off switch plus a count of expiry warning days.
 */
namespace ZenbeNia.Public.Model
{
    public class MembershipConfig
    {
        public bool MembershipEnabled { get; set; }
        public int MembershipExpiryWarningDays { get; set; }
    }
}
