/*
 * Holds the customer data and the customer categories the till uses, each built either empty or
 * from an XML API element through the XmlHelper readers. A customer is added or changed through
 * the newer API's customer service, and only Update raises PropertyChanged, so bound screens
 * refresh then. The customer's category is not stored: each read asks CustomerSync, given the
 * customer. Search matching and display names are worked out from the stored fields on every call.
 */
using System;
using System.Xml;
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;

namespace ZenbeNia
{
    /// <summary>
    /// A customer of the business, read from a Customer element of the XML API's GetCustomers and kept in
    /// the local customer list.
    /// </summary>
    public class Customer : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only by Update, never by the property setters, so changing a field directly does
        /// not refresh bound views.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public int? StoreId { get; set; }

        /// <summary>Adds the customer through the newer API's customer service; the ID it gets is kept.</summary>
        public void Add(string accessKey, int? staffId) => ID = NewApi.ApiClient.Create("Customer/Add").Post<Customer, int>(this);

        /// <summary>
        /// The integer the post returns is not kept here. PropertyChanged with a null name then
        /// tells every binding to re-read all properties.
        /// </summary>
        public void Update(string accessKey, int? staffId)
        {
            NewApi.ApiClient.Create("Customer/Update").Post<Customer, int>(this);
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(null));
        }

        public Customer()
        {
        }

        /// <summary>
        /// Each field comes from the child element of the same name; the Safe readers supply the
        /// value when an element is absent or unreadable.
        /// </summary>
        public Customer(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            LastName = XmlHelper.SafeInnerText(node, "LastName");
            Email = XmlHelper.SafeInnerText(node, "Email");
            Phone = XmlHelper.SafeInnerText(node, "Phone");
            PhoneMob = XmlHelper.SafeInnerText(node, "PhoneMob");
            Address = XmlHelper.SafeInnerText(node, "Address");
            AddressShipping = XmlHelper.SafeInnerText(node, "AddressShipping");
            Company = XmlHelper.SafeInnerText(node, "Company");
            CardNumber = XmlHelper.SafeInnerText(node, "CardNumber");
            Notes = XmlHelper.SafeInnerText(node, "Notes");
            CategoryId = XmlHelper.SafeInnerNullableInt(node, "CategoryId");
            // A missing or empty Male element leaves null, so an unknown sex stays apart from
            // false; only otherwise is the text read as a bool.
            Male = node["Male"] == null || node["Male"].InnerText == string.Empty ? (bool?)null : XmlHelper.SafeInnerBool(node, "Male");
            // The integer is cast straight to the enum, so a number outside its members is kept as
            // that number.
            VaccinationStatus = (VaccinationStatus)XmlHelper.SafeInnerInt(node, "VaccinationStatus");
            LoyaltyDollars = XmlHelper.SafeInnerDecimal(node, "LoyaltyDollars");
            ChargeBalance = XmlHelper.SafeInnerDecimal(node, "ChargeBalance");
            ChargeAccountLimit = XmlHelper.SafeInnerNullableDecimal(node, "ChargeAccountLimit");
            LastUpdate = XmlHelper.SafeInnerDateTime(node["LastUpdate"]);
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string PhoneMob { get; set; }
        public string Address { get; set; }
        public string AddressShipping { get; set; }
        public string Company { get; set; }
        public string CardNumber { get; set; }
        public string Notes { get; set; }
        public int? CategoryId { get; set; }
        public bool? Male { get; set; }
        public VaccinationStatus VaccinationStatus { get; set; }
        public decimal LoyaltyDollars { get; set; }
        public decimal ChargeBalance { get; set; }
        public decimal? ChargeAccountLimit { get; set; }
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// For example, Name "Ana" with LastName "" gives "Ana", and with LastName "Lee" gives "Ana
        /// Lee".
        /// </summary>
        public string CompleteName => string.IsNullOrEmpty(LastName) ? Name : Name + " " + LastName;

        /// <summary>
        /// The mobile number when there is one, else the other phone.
        /// </summary>
        public string AnyPhone => string.IsNullOrEmpty(PhoneMob) ? Phone : PhoneMob;

        public CustomerCategory GetCategory() => CustomerSync.GetCategory(this);

        /// <summary>
        /// Looked up again through CustomerSync on every read, not cached.
        /// </summary>
        public CustomerCategory Category => GetCategory();

        /// <summary>
        /// Whether the name, a phone number, the email, the company or the card number holds the text, in any case.
        /// </summary>
        public bool MatchesSearch(string text)
        {
            // A null or empty search matches every customer, so an empty search box lists them
            // all.
            if (string.IsNullOrEmpty(text))
                return true;
            // Includes CompleteName, so "ana l" matches "Ana Lee" across the space; null fields
            // are skipped, and the first hit returns.
            foreach (var value in new[] { CompleteName, Phone, PhoneMob, Email, Company, CardNumber })
                if (value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    return true;
            return false;
        }

        public override string ToString() => CompleteName;
    }

    /// <summary>
    /// A customer category; its customers get DiscountPercent off.
    /// </summary>
    public class CustomerCategory
    {
        public CustomerCategory()
        {
        }

        public CustomerCategory(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            // Read as a whole number, so a category gives whole percents only.
            DiscountPercent = XmlHelper.SafeInnerInt(node, "DiscountPercent");
            Color = XmlHelper.SafeInnerNullableInt(node, "Color");
            CostPrice = XmlHelper.SafeInnerBool(node, "CostPrice");
            WholesalePrice = XmlHelper.SafeInnerBool(node, "WholesalePrice");
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public int DiscountPercent { get; set; }

        /// <summary>Customers of the category pay cost price, or wholesale price, for the items that have one.</summary>
        public bool CostPrice { get; set; }
        public bool WholesalePrice { get; set; }
        public int? Color { get; set; }

        /// <summary>
        /// The brush is worked out by VisualHelpers from this category on each call.
        /// </summary>
        public System.Windows.Media.SolidColorBrush GetItemColor() => VisualHelpers.GetItemColor(this);

        public override string ToString() => Name;
    }
}
