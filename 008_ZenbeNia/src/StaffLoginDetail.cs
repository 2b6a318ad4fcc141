/*
 * Holds one staff member's login details as public fields with a default constructor, which
 * XmlSerializer can read and write.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using ZenbeNia.Helpers;

namespace ZenbeNia
{
    [Serializable()]
    public class StaffLoginDetail
    {
        public int ID;
        public string QuickCode = string.Empty;
        public string UserName = string.Empty;
        public string PasswordHash = string.Empty;
        public string FullName = string.Empty;
        public int AccountType;
    }
}
