/*
 * Holds a staff member's ID, names, type, quick login and picture, either read field by field from
 * an XML node through XmlHelper or given to the five-argument constructor along with a password;
 * ToString returns the full name.
 */
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A staff member of the business profile, read from a StaffMember element of the XML API and kept in the
    /// profile's cache.
    /// </summary>
    public class StaffMember
    {
        public StaffMember()
        {
        }

        /// <summary>
        /// Password is never read from the node, so it stays null on a member built here.
        /// </summary>
        public StaffMember(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            FullName = XmlHelper.SafeInnerText(node, "FullName");
            UserName = XmlHelper.SafeInnerText(node, "UserName");
            Type = XmlHelper.SafeInnerInt(node, "Type");
            QuickLogin = XmlHelper.SafeInnerText(node, "QuickLogin");
            Picture = XmlHelper.SafeInnerText(node, "Picture");
        }

        /// <summary>
        /// ID is left at 0 and Picture at null on a member built here.
        /// </summary>
        public StaffMember(string fullName, string userName, string password, int type, string quickLogin)
        {
            FullName = fullName;
            UserName = userName;
            Password = password;
            Type = type;
            QuickLogin = quickLogin;
        }

        public int ID { get; set; }
        public string FullName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Type { get; set; }
        public string QuickLogin { get; set; }
        public string Picture { get; set; }

        public override string ToString() => FullName;
    }
}
