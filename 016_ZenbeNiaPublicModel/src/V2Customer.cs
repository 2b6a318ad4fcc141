/*
 * Customer record with contact, shipping address, charge account, loyalty and store data.
 * GetFullName builds the display name, GetCompanyAndFullName puts the company in front of it, and
 * ToString returns it unchanged.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class V2Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }

        /// <summary>
        /// A whitespace-only Company counts as absent. Company "Shop" with Name "Ann" and LastName
        /// "Lee" gives "Shop - Ann Lee". With no names at all it gives "Shop - ".
        /// </summary>
        public string GetCompanyAndFullName()
        {
            if (string.IsNullOrWhiteSpace(Company))
                return GetFullName();

            return Company + " - " + GetFullName();
        }

        /// <summary>
        /// Uses IsNullOrEmpty, unlike the company check, so a whitespace-only name still counts as
        /// present. The parts are joined with one space only when both exist: Name "Ann" with a
        /// null LastName gives "Ann", and two empty parts give an empty string rather than null.
        /// </summary>
        public string GetFullName()
        {
            if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(LastName))
                return Name + " " + LastName;
            if (!string.IsNullOrEmpty(Name))
                return Name;
            if (!string.IsNullOrEmpty(LastName))
                return LastName;
            return string.Empty;
        }

        public string Notes { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public int? CategoryId { get; set; }
        public string Email { get; set; }
        public int Sales { get; set; }
        public bool? Male { get; set; }
        public string Company { get; set; }
        public UtcDateTime Added { get; set; }
        public UtcDateTime Dob { get; set; }

        public string AddressShipping { get; set; }
        public string AddressShippingCity { get; set; }
        public string AddressShippingSuburb { get; set; }
        public string AddressShippingPostCode { get; set; }

        public bool EcommerceRegistered { get; set; }

        /// <summary>
        /// Money the customer owes us for goods received.
        /// </summary>
        public decimal ChargeBalance { get; set; }

        /// <summary>
        /// The limit for how much the customer can owe, null for unlimited.
        /// </summary>
        public decimal? ChargeBalanceLimit { get; set; }

        public decimal Loyalty { get; set; }

        public string CardNumber { get; set; }

        public int? StoreId { get; set; }

        public override string ToString()
        {
            return GetFullName();
        }
    }
}
