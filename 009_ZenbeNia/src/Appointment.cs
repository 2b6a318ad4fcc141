/*
 * Holds one booking read from an XML node and turns it back into form-encoded text for submission.
 * Filter is one string that stores either a table id or a staff id. TableId and StaffId both read
 * and write it, so setting one replaces the other. Text fields missing from the XML become empty
 * strings, and CustomerId stays unset.
 */
using System;
using System.Text;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// Carries a count as text together with a TrackStockCount flag; it has no logic of its own.
    /// </summary>
    public struct GetCountResult
    {
        public string CountString { get; set; }
        public bool TrackStockCount { get; set; }
    }

    public class Appointment
    {
        /// <summary>
        /// Start and End are both sent in this fixed 24-hour format, so the text does not depend on
        /// culture.
        /// </summary>
        public const string SubmitDateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public int ID;
        public DateTime Start;
        public DateTime End;
        public string CustomerName;
        public string Phone;
        public string Notes;
        public string Filter;

        /// <summary>
        /// The result begins with "&amp;", and every value is URI-escaped.
        /// </summary>
        public string ModifyPostString
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append("&start=");
                sb.Append(Uri.EscapeDataString(Start.ToString(SubmitDateTimeFormat)));
                sb.Append("&end=");
                sb.Append(Uri.EscapeDataString(End.ToString(SubmitDateTimeFormat)));
                sb.Append("&id=");
                sb.Append(Uri.EscapeDataString(ID.ToString()));
                sb.Append("&notes=");
                // Uri.EscapeDataString throws on null, so null text fields are sent as empty.
                sb.Append(Uri.EscapeDataString(Notes ?? string.Empty));
                sb.Append("&phone=");
                sb.Append(Uri.EscapeDataString(Phone ?? string.Empty));
                sb.Append("&name=");
                sb.Append(Uri.EscapeDataString(CustomerName ?? string.Empty));
                sb.Append("&filter=");
                sb.Append(Uri.EscapeDataString(Filter ?? string.Empty));
                // customerid is sent only when it has a value, and createcustomer only when it is
                // true; otherwise the keys are left out entirely.
                if (CustomerId.HasValue)
                {
                    sb.Append("&customerid=");
                    sb.Append(CustomerId);
                }
                if (CreateCustomer)
                    sb.Append("&createcustomer=1");
                return sb.ToString();
            }
        }

        public int? TableId
        {
            get
            {
                // A Filter of "table=12" yields 12, while "staff=3" or "table=x" yield null.
                if (string.IsNullOrEmpty(Filter) || !Filter.StartsWith("table="))
                    return null;
                var tableId = 0;
                if (int.TryParse(Filter.Replace("table=", ""), out tableId))
                    return tableId;
                return null;
            }
            // Setting a value overwrites Filter, so any staff filter is lost; setting null clears
            // it.
            set { Filter = !value.HasValue ? string.Empty : "table=" + value.Value; }
        }

        public int? StaffId
        {
            get
            {
                if (string.IsNullOrEmpty(Filter) || !Filter.StartsWith("staff="))
                    return null;
                var staffId = 0;
                if (int.TryParse(Filter.Replace("staff=", ""), out staffId))
                    return staffId;
                return null;
            }
            set { Filter = !value.HasValue ? string.Empty : "staff=" + value.Value; }
        }

        public TimeSpan Duration
        {
            get { return End - Start; }
        }

        public bool Delete { get; set; }

        public bool Move { get; set; }

        public int? CustomerId { get; set; }

        public bool CreateCustomer { get; set; }

        public Appointment()
        {
        }

        /// <summary>
        /// ID, Start and End must be present and parse, or construction throws. Start and End are
        /// parsed with the current culture.
        /// </summary>
        public Appointment(XmlNode item)
        {
            ID = int.Parse(item["ID"].InnerText);
            Start = DateTime.Parse(item["Start"].InnerText);
            End = DateTime.Parse(item["End"].InnerText);
            CustomerName = SafeXml(item, "Name");
            Phone = SafeXml(item, "Phone");
            Notes = SafeXml(item, "Notes");
            Filter = SafeXml(item, "Filter");
            CustomerId = XmlHelper.SafeInnerNullableInt(item, "CustomerId");
        }

        private static string SafeXml(XmlNode item, string p)
        {
            if (item[p] == null)
                return string.Empty;
            return item[p].InnerText;
        }
    }
}
