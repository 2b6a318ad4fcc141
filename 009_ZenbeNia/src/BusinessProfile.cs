/*
 * Holds the business's profile settings as process-wide static state, filled first from a local
 * XML cache file when the class is first touched and later from a server profile response.
 * LoadAsync starts the request, and its response handler passes the XML to LoadFromXml, which sets
 * the static properties and then writes a fresh snapshot through BusinessProfileCache.SaveToCache.
 * ProfileLoaded is raised afterwards with a null exception on success or with the network or parse
 * exception. BusinessProfileCache is the XML-serializable mirror of those properties; flag enums
 * are stored there as ints and extended settings as a JSON string. The staff list sits behind a
 * lock and is handed out only as copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ZenbeNia.Api;
using System.Diagnostics;

namespace ZenbeNia
{
    /// <summary>
    /// Static holder for the profile; every member is shared across the whole process, so a load
    /// replaces the values that all readers see.
    /// </summary>
    public static class BusinessProfile
    {
        /// <summary>
        /// Replaced wholesale under _staffLock by LoadFromXml; outside this class it is reached
        /// only through GetStaff, which returns a copy.
        /// </summary>
        static List<StaffMember> _staff = new List<StaffMember>();
        static readonly object _staffLock = new object();

        /// <summary>
        /// Bit flags combined with |; for example Cash | Eftpos | EftposWithCash is 1 + 2 + 4 = 7,
        /// the same default that LoadFromXml uses for PaymentMethods.
        /// </summary>
        [Flags]
        public enum PaymentTypes
        {
            None = 0,

            /// <summary>
            // Cash enabled
            /// </summary>
            Cash = 1,

            /// <summary>
            /// Eftpos enabled
            /// </summary>
            Eftpos = 2,

            /// <summary>
            /// EFTPOS cashout enabled
            /// </summary>
            EftposWithCash = 4,

            /// <summary>
            /// Cash rounding
            /// </summary>
            CashRoundTo05 = 8,
            CashRoundTo10 = 16,
            Cheque = 32,
            Amex = 64,
            CreditCard = 128,
            EftposCashNoSale = 256,
            CustomPaymentEnabled = 512,
            CustomPayment2Enabled = 1024,
            CustomPayment3Enabled = 2048,
            Bank = 4096,
            CashNearest1 = 8192
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this path is
        /// already set when the constructor reads the cache.
        /// </summary>
        public static readonly string CachePath = System.IO.Path.Combine(Api.Settings.CachePath, "BusinessProfile.xml");

        public static string FirstName { get; set; }
        public static decimal Tax { get; set; }
        public static string BusinessName { get; set; }
        public static string BusinessAddress { get; set; }
        public static string BusinessPhone { get; set; }
        public static string LogoLocation { get; set; }
        public static string BusinessDescription { get; set; }
        public static int AccentColor { get; set; }
        public static List<Store> Stores { get; set; }

        public static decimal CustomerLoyaltyRequire { get; set; }
        public static decimal CustomerLoyaltyReward { get; set; }
        public static bool TemporaryTables { get; set; }
        public static bool CustomerLoyaltyEnabled { get; set; }

        public static StaffPermissions StaffPermissions { get; set; }
        public static bool CustomerChargeAccount { get; set; }
        public static bool Hospitality { get; set; }
        public static bool Calendar { get; set; }
        public static bool GiftVouchers { get; set; }
        public static bool NoMarkupCalculator { get; set; }
        public static bool WeightEmbeddedBarcode { get; set; }      
        public static BusinessSettings Settings { get; set; }
        public static PointSettings PointSettings { get; set; }

        public static string CurrencyCode { get; set; }
        public static decimal? CustomerChargeLimit { get; set; }        
        public static int? DefaultCustomerCategoryId { get; set; }
        public static int? TableFeedbackCheckMinutes { get; set; }

        /// <summary>
        /// Enabled payment types
        /// </summary>
        public static PaymentTypes Payment { get; set; }

        public static int ReceiptSettings { get; set; }
        public static string ReceiptSettingsSubtitle { get; set; }
        public static string ReceiptSettingsTaxInfo { get; set; }
        public static string ReceiptSettingsSaleId { get; set; }
        public static string ReceiptSettingsSalesPerson { get; set; }        
        public static string ReceiptSettingsFooter { get; set; }
        public static string CustomPaymentName { get; set; }
        public static string CustomPayment2Name { get; set; }
        public static string CustomPayment3Name { get; set; }

        /// <summary>
        /// Neither the cache nor LoadFromXml sets this, so it stays true unless other code assigns
        /// it.
        /// </summary>
        public static bool EcommerceEnabled { get; set; } = true;

        /// <summary>
        /// Non-null once the static constructor finishes; LoadExtendedSettings swaps in a new
        /// dictionary on every server load.
        /// </summary>
        public static Dictionary<string, string> ExtendedSettings { get; set; }

        /// <summary>
        /// Raised once for each handled response, with a null exception when the profile was parsed
        /// and cached.
        /// </summary>
        public static event ProfileLoadedHandler ProfileLoaded;
        public static string KitchenTicketHeaderText { get; set; }
        /// <summary>
        /// These two defaults apply until a cache file supplies its own values; LoadFromXml never
        /// sets them, so a server load keeps whatever the cache or these defaults gave.
        /// </summary>
        public static string KitchenTicketStaffText { get; set; } = "By:";
        public static string KitchenTicketTableText { get; set; } = "Table:";
        public static KitchenTicketSettings KitchenTicketSettings { get; set; }

        /// <summary>
        /// Gets the current store
        /// </summary>
        [XmlIgnore]
        public static Store CurrentStore
        {
            // Linear search matching Api.Settings.StoreID; when nothing matches it falls back to
            // Store.MainStore. Stores has no initializer, so a cache or a completed load must have
            // set it before this is read.
            get
            {
                foreach (var store in Stores)
                {
                    if (store.ID == Api.Settings.StoreID)
                        return store;
                }
                return Store.MainStore;
            }
        }

        /// <summary>
        /// Runs once, on first use of the class. It sets defaults first; if the cache file is
        /// missing or unreadable, LoadFromCache returns null and only those defaults (Payment = 7,
        /// an empty StaffPermissions) stay in place.
        /// </summary>
        static BusinessProfile()
        {
            StaffPermissions = new StaffPermissions();
            Payment = PaymentTypes.Cash | PaymentTypes.Eftpos | PaymentTypes.EftposWithCash;

            var cache = BusinessProfileCache.LoadFromCache(CachePath);
            if (cache == null)
                return;

            // Guards against a deserialized cache whose Staff element came back null, so _staff is
            // never null after this.
            _staff = cache.Staff ?? new List<StaffMember>();
            AccentColor = cache.AccentColor;
            BusinessName = cache.BusinessName;
            FirstName = cache.FirstName;
            Tax = cache.Tax;
            BusinessAddress = cache.BusinessAddress;
            BusinessPhone = cache.BusinessPhone;
            ReceiptSettings = cache.ReceiptSettings;
            ReceiptSettingsSubtitle = cache.ReceiptSettingsSubtitle;
            ReceiptSettingsTaxInfo = cache.ReceiptSettingsTaxInfo;
            ReceiptSettingsSaleId = cache.ReceiptSettingsSaleId;
            ReceiptSettingsSalesPerson = cache.ReceiptSettingsSalesPerson;
            ReceiptSettingsFooter = cache.ReceiptSettingsFooter;
            LogoLocation = cache.LogoLocation;
            BusinessDescription = cache.BusinessDescription;
            CustomerLoyaltyRequire = cache.CustomerLoyaltyRequire;
            CustomerLoyaltyReward = cache.CustomerLoyaltyReward;
            CustomerLoyaltyEnabled = cache.CustomerLoyaltyEnabled;
            CustomerChargeLimit = cache.CustomerChargeLimit;

            StaffPermissions = cache.StaffPermissions;
            CustomerChargeAccount = cache.CustomerChargeAccount;

            Stores = cache.Stores;
            
            Hospitality = cache.Hospitality;
            Calendar = cache.Calendar;
            Stores = cache.Stores;
            TemporaryTables = cache.TemporaryTables;
            GiftVouchers = cache.GiftVouchers;

            NoMarkupCalculator = cache.NoMarkupCalculator;

            // The cache stores flag enums as plain ints; these casts restore the bit patterns
            // exactly as SaveToCache wrote them.
            Settings = (BusinessSettings)cache.Settings;
            CurrencyCode = cache.CurrencyCode;
            DefaultCustomerCategoryId = cache.DefaultCustomerCategoryId;
            Payment = (PaymentTypes)cache.PaymentType;
            CustomPaymentName = cache.CustomPaymentName;
            CustomPayment2Name = cache.CustomPayment2Name;
            CustomPayment3Name = cache.CustomPayment3Name;
            PointSettings = (PointSettings)cache.PointSettingsInt;

            TableFeedbackCheckMinutes = cache.TableFeedbackCheckMinutes;
            WeightEmbeddedBarcode = cache.WeightEmbeddedBarcode;

            KitchenTicketSettings = (KitchenTicketSettings)cache.KitchenTicketSettings;
            KitchenTicketHeaderText = cache.KitchenTicketHeaderText;
            KitchenTicketStaffText = cache.KitchenTicketStaffText;
            KitchenTicketTableText = cache.KitchenTicketTableText;

                
            // A malformed JSON string is swallowed here, and only a debugger that is attached
            // breaks on it. The line after the catch still guarantees a non-null, possibly empty,
            // dictionary.
            try
            {
                if (!string.IsNullOrEmpty(cache.ExtendedSettings))
                    ExtendedSettings = JsonConvert.DeserializeObject<Dictionary<string, string>>(cache.ExtendedSettings);
            }
            catch
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            ExtendedSettings = ExtendedSettings ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Reads every setting from the children of the response's first node. An empty document
        /// returns at once, so it changes no state and writes no cache. Missing elements fall back
        /// to the helpers' defaults or to the explicit values given below.
        /// </summary>
        private static void LoadFromXml(XmlDocument response)
        {
            if (response.FirstChild == null)
                return;

            BusinessName = ApiResponse.GetResponseProperty(response, "BusinessName");
            // Missing or empty Tax becomes 15 rather than zero.
            Tax = XmlHelper.SafeInnerNullableDecimal(response.FirstChild, "Tax") ?? 15;
            FirstName = ApiResponse.GetResponseProperty(response, "FirstName");
            BusinessAddress = ApiResponse.GetResponseProperty(response, "BusinessAddress");
            BusinessPhone = ApiResponse.GetResponseProperty(response, "BusinessPhone");
            LogoLocation = ApiResponse.GetResponseProperty(response, "BusinessLogoLocation");
            BusinessDescription = ApiResponse.GetResponseProperty(response, "BusinessDescription");
            CurrencyCode = ApiResponse.GetResponseProperty(response, "CurrencyCode");
            // Permissions are rebuilt from the raw response string each load, replacing the object
            // that came from the cache.
            StaffPermissions = new StaffPermissions(ApiResponse.GetResponseProperty(response, "StaffPermissions"));

            CustomerLoyaltyEnabled = XmlHelper.SafeInnerBool(response.FirstChild, "CustomerLoyalty");
            CustomerLoyaltyRequire = XmlHelper.SafeInnerDecimal(response.FirstChild, "CustomerLoyaltyRequire");
            CustomerLoyaltyReward = XmlHelper.SafeInnerDecimal(response.FirstChild, "CustomerLoyaltyReward");

            CustomerChargeLimit = XmlHelper.SafeInnerNullableDecimal(response.FirstChild, "CustomerChargeLimit");
            DefaultCustomerCategoryId = XmlHelper.SafeInnerNullableInt(response.FirstChild, "DefaultCustomerCategoryId");
            TableFeedbackCheckMinutes = XmlHelper.SafeInnerNullableInt(response.FirstChild, "TableFeedbackCheckMinutes");

            ReceiptSettings = XmlHelper.SafeInnerInt(response.FirstChild, "ReceiptSettings");
            ReceiptSettingsSubtitle = XmlHelper.SafeInnerText(response.FirstChild, "ReceiptSettingsSubtitle");
            ReceiptSettingsTaxInfo = XmlHelper.SafeInnerText(response.FirstChild, "ReceiptSettingsTaxInfo");
            ReceiptSettingsSaleId = XmlHelper.SafeInnerText(response.FirstChild, "ReceiptSettingsSaleId");
            ReceiptSettingsSalesPerson = XmlHelper.SafeInnerText(response.FirstChild, "ReceiptSettingsSalesPerson");
            ReceiptSettingsFooter = XmlHelper.SafeInnerText(response.FirstChild, "ReceiptSettingsFooter");

            CustomPaymentName = XmlHelper.SafeInnerText(response.FirstChild, "CustomPaymentName");
            CustomPayment2Name = XmlHelper.SafeInnerText(response.FirstChild, "CustomPayment2Name");
            CustomPayment3Name = XmlHelper.SafeInnerText(response.FirstChild, "CustomPayment3Name");

            // Falls back to 31 when the element is absent.
            KitchenTicketSettings = (KitchenTicketSettings)XmlHelper.SafeInnerInt(response.FirstChild, "KitchenTicketSettings", 31);
            KitchenTicketHeaderText = XmlHelper.SafeInnerText(response.FirstChild, "KitchenTicketHeader");
            
            // The list is rebuilt inside the lock so that GetStaff never copies a half-filled
            // list. Only children named StaffMember are taken, and a missing Staff node leaves an
            // empty list.
            lock (_staffLock)
            {
                _staff = new List<StaffMember>();

                if (response.FirstChild["Staff"] != null)
                    foreach (XmlNode staffNode in response.FirstChild["Staff"])
                    {
                        if (staffNode.Name == "StaffMember")
                            _staff.Add(new StaffMember(staffNode));
                    }
            }
            
            // A single Settings int carries several feature bits, and each bool below is read from
            // one bit. Hospitality comes from the Tables bit and GiftVouchers from GiftCards, so
            // the names differ from the flag names.
            var businessSettings = (BusinessSettings)XmlHelper.SafeInnerInt(response.FirstChild, "Settings");
            CustomerChargeAccount = businessSettings.HasFlag(BusinessSettings.CustomerChargeAccount);
            Hospitality = businessSettings.HasFlag(BusinessSettings.Tables);
            Calendar = businessSettings.HasFlag(BusinessSettings.Calendar);
            TemporaryTables = businessSettings.HasFlag(BusinessSettings.TemporaryTables);
            GiftVouchers = businessSettings.HasFlag(BusinessSettings.GiftCards);
            NoMarkupCalculator = businessSettings.HasFlag(BusinessSettings.NoMarkupCalculator);
            WeightEmbeddedBarcode = businessSettings.HasFlag(BusinessSettings.WeightEmbeddedBarcode);

            Settings = businessSettings;
            // Default 7 is Cash | Eftpos | EftposWithCash, matching the static constructor's
            // default.
            Payment = (PaymentTypes)XmlHelper.SafeInnerInt(response.FirstChild, "PaymentMethods", 7);

            // Falls back to 0x66CC when the element is absent.
            AccentColor = XmlHelper.SafeInnerInt(response.FirstChild, "AccentColor", 0x66CC);
            
            // The result always begins with Store.MainStore, followed by any Store entries in the
            // response.
            Stores = LoadStores(response.FirstChild);

            // The Point node is optional; without it PointSettings is reset to None rather than
            // kept from the cache.
            var pointNode = response.FirstChild["Point"];
            if (pointNode != null)
                PointSettings = (PointSettings)XmlHelper.SafeInnerInt(pointNode, "Settings");
            else
                PointSettings = PointSettings.None;

            // Extended settings are parsed last, just before caching, so the snapshot written next
            // includes them.
            LoadExtendedSettings(response);

            // Written only after every property has been set, so the file mirrors this load.
            // Failures inside SaveToCache are ignored, and loading still counts as successful.
            BusinessProfileCache.SaveToCache(CachePath);
        }

        /// <summary>
        /// HasFlag is true only when every bit of setting is present; for a zero-valued setting it
        /// is always true.
        /// </summary>
        public static bool HasKitchenTicketSetting(KitchenTicketSettings setting)
        {
            return KitchenTicketSettings.HasFlag(setting);
        }

        /// <summary>
        /// Returns at the first setting that is present; an empty argument list returns false.
        /// </summary>
        public static bool HasAnyKitchenTicketSetting(params KitchenTicketSettings[] settings)
        {
            foreach (var setting in settings)
            {
                if (HasKitchenTicketSetting(setting))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Replaces the dictionary even when the ExtendedSettings node is absent, so values loaded
        /// from the cache are dropped on every server load.
        /// </summary>
        private static void LoadExtendedSettings(XmlDocument response)
        {
            ExtendedSettings = new Dictionary<string, string>();

            var extendedSettingsNode = response.FirstChild["ExtendedSettings"];

            if (extendedSettingsNode == null)
                return;

            // Non-element children such as text or comments are skipped. Entries with an empty Key
            // are ignored, and a repeated key keeps the last Value; for example Key "a" seen twice
            // with "1" then "2" ends as "2".
            foreach (var node in extendedSettingsNode.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;

                var name = XmlHelper.SafeInnerText(element, "Key");
                var value = XmlHelper.SafeInnerText(element, "Value");
                if (!string.IsNullOrEmpty(name))
                {
                    if (ExtendedSettings.ContainsKey(name))
                        ExtendedSettings[name] = value;
                    else
                        ExtendedSettings.Add(name, value);
                }
            }
        }

        /// <summary>
        /// Copies the list under the lock, so callers can add or remove entries without touching
        /// the shared list. ToList copies only the references, so the StaffMember objects are still
        /// shared.
        /// </summary>
        public static List<StaffMember> GetStaff()
        {
            lock (_staffLock)
            {
                var copy = _staff?.ToList();
                return copy ?? new List<StaffMember>();
            }
        }

        /// <summary>
        /// Builds a new list each call, with MainStore first and then one Store per child element
        /// named Store; other child names are ignored.
        /// </summary>
        private static List<Store> LoadStores(XmlNode xmlNode)
        {
            List<Store> stores = new List<Store>();
            stores.Add(Store.MainStore);

            if (xmlNode["Stores"] != null)
                foreach (XmlNode node in xmlNode["Stores"].ChildNodes)
                {
                    if (node.Name == "Store")
                        stores.Add(new Store(node));
                }

            return stores;
        }

        /// <summary>
        /// Sends a GetProfile request with the access key URL-escaped, the account ID, staff=1 and
        /// the point ID. Results arrive only through ProfileLoaded, raised from
        /// response_ResponseAvailable.
        /// </summary>
        public static void LoadAsync(string profileAccessKey, string[] staffKeys, Guid pointId)
        {
            ApiResponseAsync responseAsync = ApiRequestAsync.Create(ApiRequest.ApiAction.GetProfile)
                .GetResponseAsync("accesskey=" + Uri.EscapeDataString(profileAccessKey) + 
                                   "&userid=" + Api.Settings.AccountID + "&staff=1" + $"&point_id={pointId}");
            // The handler is attached before GetResponse starts the request, so the result is
            // routed to response_ResponseAvailable.
            responseAsync.ResponseAvailable += response_ResponseAvailable;

            responseAsync.GetResponse();

        }

        /// <summary>
        /// A transport error is passed straight to ProfileLoaded without parsing. Otherwise any
        /// exception from LoadFromXml, including those from the cache step before it is swallowed,
        /// is caught and reported through the same event, so subscribers receive exactly one
        /// notification per response.
        /// </summary>
        static void response_ResponseAvailable(ApiResponseAsync response, Exception ex)
        {
            if (ex != null)
            {
                OnProfileLoaded(response, ex);
                return;
            }

            try
            {
                LoadFromXml(response.Response);
                OnProfileLoaded(response, null);
            }
            catch (Exception e)
            {
                OnProfileLoaded(response, e);
            }
            
        }

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        private static void OnProfileLoaded(ApiResponseAsync response, Exception ex)
        {
            if (ProfileLoaded != null)
                ProfileLoaded(response, ex);
        }

        /// <summary>
        /// Returns the Picture of the first staff member whose ID matches, or null when there is no
        /// match or any exception occurs. It searches a copy from GetStaff, so it does not hold the
        /// lock while scanning.
        /// </summary>
        public static string TryFindStaffProfilePictute(int userId)
        {
            try
            {
                var staffMember = GetStaff().FirstOrDefault(s => s.ID == userId);
                return staffMember?.Picture;
            }
            catch
            {
                return null;
            }
           
        }

        /// <summary>
        /// Signature for ProfileLoaded: the response object plus a null exception on success or the
        /// error that stopped the load.
        /// </summary>
        public delegate void ProfileLoadedHandler(ApiResponseAsync response, Exception ex);
    }

    /// <summary>
    /// XmlSerializer needs the public parameterless constructor and the public read-write
    /// properties below; each one becomes an element of the cache file.
    /// </summary>
    [System.Serializable]
    public class BusinessProfileCache
    {
        public string BusinessName { get; set; }
        public string FirstName { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessPhone { get; set; }
        public string LogoLocation { get; set; }
        public string BusinessDescription { get; set; }
        
        public List<StaffMember> Staff { get; set; }
        public List<Store> Stores { get; set; }

        public decimal CustomerLoyaltyRequire { get; set; }
        public decimal CustomerLoyaltyReward { get; set; }
        public decimal? CustomerChargeLimit { get; set; }

        public bool CustomerLoyaltyEnabled { get; set; }
        public StaffPermissions StaffPermissions { get; set; }
        public bool CustomerChargeAccount { get; set; }
        public bool Hospitality { get; set; }
        public bool Calendar { get; set; }
        public bool TemporaryTables { get; set; }
        public bool GiftVouchers { get; set; }
        public bool NoMarkupCalculator { get; set; }
        public bool WeightEmbeddedBarcode { get; set; }

        public string CurrencyCode { get; set; }

        public int PaymentType { get; set; }

        public int AccentColor { get; set; }
        public decimal Tax { get; set; }

        public int? DefaultCustomerCategoryId { get; set; }

        public int? TableFeedbackCheckMinutes { get; set; }

        public string CustomPaymentName { get; set; }
        public string CustomPayment2Name { get; set; }
        public string CustomPayment3Name { get; set; }
        
        /// <summary>
        /// Stores PointSettings as its int value, which the static constructor casts back.
        /// </summary>
        public int PointSettingsInt { get; set; }

        public int ReceiptSettings { get; set; }
        public string ReceiptSettingsSubtitle { get; set; }
        public string ReceiptSettingsTaxInfo { get; set; }
        public string ReceiptSettingsSaleId { get; set; }
        public string ReceiptSettingsSalesPerson { get; set; }
        public string ReceiptSettingsFooter { get; set; }

        /// <summary>
        /// Raw BusinessSettings bits; the static constructor casts them back for
        /// BusinessProfile.Settings.
        /// </summary>
        public int Settings { get; set; }

        /// <summary>
        /// Holds the extended settings as a JSON object string, because XmlSerializer cannot write
        /// a Dictionary directly.
        /// </summary>
        public string ExtendedSettings { get; set; }
        public int KitchenTicketSettings { get; set; }
        public string KitchenTicketHeaderText { get; set; }
        public string KitchenTicketStaffText { get; set; } = "By:";
        public string KitchenTicketTableText { get; set; } = "Table:";

        /// <summary>
        /// XmlSerializer calls this before filling in elements, so any element missing from an
        /// older file keeps these defaults; for example, a file without PaymentType still yields 7.
        /// </summary>
        public BusinessProfileCache()
        {
            Stores = new List<Store>();
            Staff = new List<StaffMember>();
            PaymentType = (int)(BusinessProfile.PaymentTypes.Cash | BusinessProfile.PaymentTypes.Eftpos |
                                BusinessProfile.PaymentTypes.EftposWithCash);

            StaffPermissions = new StaffPermissions();
        }

        /// <summary>
        /// Serializes writes to the cache file between threads in this process; the lock is taken
        /// only around the file write, not around gathering the values.
        /// </summary>
        private static readonly object _saveLock = new object();

        /// <summary>
        /// Builds a snapshot from the current static properties and writes it as XML, overwriting
        /// the file. Every exception is swallowed, so a failed write leaves the old file or no
        /// file, and the caller is not told.
        /// </summary>
        internal static void SaveToCache(string path)
        {
            try
            {
                BusinessProfileCache cache = new BusinessProfileCache();

                cache.FirstName = BusinessProfile.FirstName;
                cache.Tax = BusinessProfile.Tax;
                cache.BusinessName = BusinessProfile.BusinessName;
                cache.BusinessAddress = BusinessProfile.BusinessAddress;
                cache.BusinessPhone = BusinessProfile.BusinessPhone;
                cache.LogoLocation = BusinessProfile.LogoLocation;
                cache.BusinessDescription = BusinessProfile.BusinessDescription;
                // Uses GetStaff's copy so the serializer never walks the shared list while another
                // thread is replacing it.
                cache.Staff = BusinessProfile.GetStaff();

                cache.ReceiptSettings = BusinessProfile.ReceiptSettings;
                cache.ReceiptSettingsSubtitle = BusinessProfile.ReceiptSettingsSubtitle;
                cache.ReceiptSettingsTaxInfo = BusinessProfile.ReceiptSettingsTaxInfo;
                cache.ReceiptSettingsSaleId = BusinessProfile.ReceiptSettingsSaleId;
                cache.ReceiptSettingsSalesPerson = BusinessProfile.ReceiptSettingsSalesPerson;
                cache.ReceiptSettingsFooter = BusinessProfile.ReceiptSettingsFooter;

                cache.CustomerLoyaltyRequire = BusinessProfile.CustomerLoyaltyRequire;
                cache.CustomerLoyaltyReward = BusinessProfile.CustomerLoyaltyReward;
                cache.CustomerChargeLimit = BusinessProfile.CustomerChargeLimit;

                cache.CustomerLoyaltyEnabled = BusinessProfile.CustomerLoyaltyEnabled;

                cache.StaffPermissions = BusinessProfile.StaffPermissions;
                cache.CustomerChargeAccount = BusinessProfile.CustomerChargeAccount;

                cache.Hospitality = BusinessProfile.Hospitality;
                cache.Calendar = BusinessProfile.Calendar;
                cache.Stores = BusinessProfile.Stores;
                
                cache.TemporaryTables = BusinessProfile.TemporaryTables;
                cache.GiftVouchers = BusinessProfile.GiftVouchers;

                cache.CurrencyCode = BusinessProfile.CurrencyCode;
                cache.PaymentType = (int)BusinessProfile.Payment;
                cache.Settings = (int)BusinessProfile.Settings;

                cache.AccentColor = BusinessProfile.AccentColor;

                cache.NoMarkupCalculator = BusinessProfile.NoMarkupCalculator;
                cache.WeightEmbeddedBarcode = BusinessProfile.WeightEmbeddedBarcode;

                cache.DefaultCustomerCategoryId = BusinessProfile.DefaultCustomerCategoryId;

                cache.CustomPaymentName = BusinessProfile.CustomPaymentName;
                cache.CustomPayment2Name = BusinessProfile.CustomPayment2Name;
                cache.CustomPayment3Name = BusinessProfile.CustomPayment3Name;

                cache.PointSettingsInt = (int) BusinessProfile.PointSettings;

                cache.TableFeedbackCheckMinutes = BusinessProfile.TableFeedbackCheckMinutes;

                cache.KitchenTicketSettings = (int)BusinessProfile.KitchenTicketSettings;
                cache.KitchenTicketHeaderText = BusinessProfile.KitchenTicketHeaderText;
                cache.KitchenTicketStaffText = BusinessProfile.KitchenTicketStaffText;
                cache.KitchenTicketTableText = BusinessProfile.KitchenTicketTableText;
              
                // A null dictionary is written as an empty JSON object, so the static
                // constructor's parse step always gets valid text from a file this method wrote.
                cache.ExtendedSettings = JsonConvert.SerializeObject(BusinessProfile.ExtendedSettings ?? new Dictionary<string, string>());
                
                lock (_saveLock)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BusinessProfileCache));
                    using (var writer = new StreamWriter(path))
                    {
                        serializer.Serialize(writer, cache);
                    }
                }

            }
            catch
            {
                // never mind
            }
        }

        /// <summary>
        /// Returns null when the file does not exist or cannot be deserialized for any reason; the
        /// static constructor then keeps its defaults.
        /// </summary>
        internal static BusinessProfileCache LoadFromCache(string path)
        {

            BusinessProfileCache cache = null;

            StreamReader reader = null;
            try
            {
                if (!File.Exists(path))
                    return cache;

                XmlSerializer serializer = new XmlSerializer(typeof(BusinessProfileCache));
                reader = new StreamReader(path);
                cache = (BusinessProfileCache) serializer.Deserialize(reader);
            }
            catch
            {
            }

            // Closes the reader on both the success and failure paths; it stays null when the file
            // was missing, so the null-conditional call skips it.
            reader?.Close();

            return cache;
        }

        
    }
}
