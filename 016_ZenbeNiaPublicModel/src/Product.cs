/*
 * A catalogue product with pricing, stock, kitchen, ecommerce and settings data, plus helpers that
 * interpret them. Settings and Settings2 are bit flags, read and written through the HasSetting,
 * HasSetting2 and SetSetting methods. Code may hold several codes separated by line breaks, which
 * GetFirstCode, HasCode and GetMultiCodes split apart. Per-store stock lives in StockLevels, where
 * a null store id means Store.MainStore. Two shared static instances act as placeholders:
 * DeletedProduct for products that cannot be found, and EcommerceInStorePickup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class Product : EntityBase
    {
        /// <summary>
        /// A relative upload prefix: GetPicturePath puts it in front of bare file names, and
        /// GetPictureResize skips resizing for any path that contains it.
        /// </summary>
        internal const string LegacyPictureUploadMethod = "/images/uploads/";

        public const int MaxNameLength = 100;
        public const int MaxCodeLength = 450;

        /// <summary>
        /// This is one shared static instance, so any change to its properties reaches every
        /// fallback that returns it, such as those in LoadedSale and LoadedSales.
        /// </summary>
        public static Product DeletedProduct { get; } = new Product(NoId) { Name = "DELETED", Deleted = true };
        /// <summary>
        /// Uses id -2, which is neither NoId nor 0, so SetId throws if asked to give it a different
        /// id.
        /// </summary>
        public static Product EcommerceInStorePickup { get; } = new Product(-2) { Name = "In Store Pick Up" };

        public Product(int id)
            : base(id)
        {
            
        }

        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Retail { get; set; }
        public decimal? EcommercePrice { get; set; }
        public decimal Cost { get; set; }
        public decimal Wholesale { get; set; }
        public ProductDiscountType DiscountType { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountAmountY { get; set; }
        public int? SupplierId { get; set; }
        public int? Supplier2Id { get; set; }
        public int? CategoryId { get; set; }
        public int? OptionsFrom { get; set; }
        public int? Color { get; set; }
        public ProductSettings Settings { get; set; }
        public ProductSettings2 Settings2 { get; set; }
        public StockLevel[] StockLevels { get; set; }
        public bool TrackStockLevels { get; set; }
        public int LowStockLevel { get; set; }
        public ProductOptionGroup[] Options { get; set; }
        public string Picture { get; set; }
        public UtcDateTime Created { get; set; }
        public string Description { get; set; }
        public int OrderQuantity { get; set; }
        public string SupplierCode { get; set; }
        public string Supplier2Code { get; set; }
        public int[] Recommendations { get; set; }
        public bool PrintKitchen { get; set; }
        public string KitchenInstructions { get; set; }
        public string KitchenName { get; set; }
        public string Commission { get; set; }
        public string Tags { get; set; }
        public int KitchenTicketNumber { get; set; }
        public bool Ecommerce { get; set; }
        public decimal? CustomTax { get; set; }
        public int? EveryXFree { get; set; }
        public bool AvailableForSale { get; set; }
        public ProductAdvancedPricing[] CustomerCategoryPricing { get; set; }
        public decimal ReduceBy { get; set; }
        public string[] Serials { get; set; }
        public ProductStockMethods StockMethod { get; set; }
        public int? Weight { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public int? Length { get; set; }
        public int SortOrder { get; set; }
        public int? AppointmentDuration { get; set; }

        public string SettingsJson { get; set; }
        public ProductCoReduction[] CoReductions { get; set; }
        public System.DateTime? AddedUtc { get; set; }
        public string EcommerceHtmlHeader { get; set; }
        public string EcommerceMetaDescription { get; set; }
        public string EcommercePageTitle { get; set; }
        public int[] Stores { get; set; }
        public ProductType ProductType { get; set; }

        /// <summary>
        /// Array of payment method ids that are not made available for this product
        /// </summary>
        public int[] DisabledPaymentTypes { get; set; }

        /// <summary>
        /// True when there is at least one option group, or, when there are none, when OptionsFrom
        /// has a value.
        /// </summary>
        public bool HasOptions()
        {
            if (Options == null || Options.Length == 0)
            {
                return OptionsFrom.HasValue;
            }

            return true;
        }

        /// <summary>
        /// HasFlag on None (0) is always true, so HasSetting(None) returns true, while
        /// HasAnySetting with no arguments returns false.
        /// </summary>
        public bool HasSetting(ProductSettings setting) => Settings.HasFlag(setting);
        public bool HasAnySetting(params ProductSettings[] settings) => settings.Any(setting => Settings.HasFlag(setting));

        /// <summary>
        /// Sets the given bits with OR or clears them with AND-NOT, leaving all other bits
        /// unchanged; a combined value changes every bit it contains.
        /// </summary>
        public void SetSetting(ProductSettings setting, bool value)
        {
            if (value)
                Settings = Settings | setting;
            else
                Settings = Settings & ~setting;
        }

        public void SetSetting2(ProductSettings2 setting, bool value)
        {
            if (value)
                Settings2 = Settings2 | setting;
            else
                Settings2 = Settings2 & ~setting;
        }

        /// <summary>
        /// True when Code contains a line feed, whether alone or as part of CRLF.
        /// </summary>
        private bool IsMultiCode => Code?.Contains("\r\n") == true || Code?.Contains("\n") == true;

        /// <summary>
        /// Splits on CRLF, then on a lone LF, dropping empty pieces, while a lone CR stays inside a
        /// code. For example, "A\r\nB\n\nC" yields A, B and C. Regex.Split runs as soon as the
        /// property is read, so Code must be non-null at that point.
        /// </summary>
        private IEnumerable<string> MultiCodes => Regex.Split(Code, "\r\n").Where(c => !string.IsNullOrEmpty(c)).SelectMany(c => c.Split('\n')).Where(c => !string.IsNullOrEmpty(c));

        public bool EditableProductType() => ProductType == ProductType.Product;

        /// <summary>
        /// Cuts at the first line break, CRLF or LF alone.
        /// </summary>
        public string GetFirstCode()
        {
            if (!IsMultiCode)
                return Code;

            // Takes the text before the first LF and strips a trailing CR, so "A\r\nB" gives "A",
            // and a Code that starts with a line break gives an empty string.
            return Code.Substring(0, Code.IndexOf('\n')).TrimEnd('\r');
        }

        public bool HasCode(string code)
        {
            // A null or empty value on either side never matches.
            if (string.IsNullOrEmpty(code) || string.IsNullOrEmpty(Code))
                return false;

            if (Code == code)
                return true;

            // Tries an exact match first, then compares against each split code, so Code "A\nB"
            // matches "B".
            return IsMultiCode && MultiCodes.Any(c => c == code);
        }

        /// <summary>
        /// Re-splits Code on every call, and the filtering stays lazy until the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<string> GetMultiCodes()
        {
            return MultiCodes;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Passes the store's own Id, so it never uses the null shorthand for the main store, and
        /// store must be non-null.
        /// </summary>
        public decimal GetStockLevelFor(Store store) => GetStockLevelFor(store.Id);

        /// <summary>
        /// A null store id means the main store. A store with no stock entry reads as zero.
        /// StockLevels must not be null.
        /// </summary>
        public decimal GetStockLevelFor(int? storeId)
        {
            // If several entries share a store id, the first one is read.
            return StockLevels.FirstOrDefault(s => s.StoreId == (storeId ?? Store.MainStore.Id))?.Amount ?? decimal.Zero;
        }

        /// <summary>
        /// Updates an existing entry in place, or appends one by copying into a new array;
        /// StockLevels must be non-null. For example, setting store 3 to 5 when only the main store
        /// has an entry leaves two entries.
        /// </summary>
        public void SetStockLevel(int? storeId, decimal amount)
        {
            var sl = StockLevels.FirstOrDefault(s => s.StoreId == (storeId ?? Store.MainStore.Id));
            if (sl == null)
            {
                var list = new List<StockLevel>(StockLevels);
                list.Add(new StockLevel { StoreId = storeId ?? Store.MainStore.Id, Amount = amount });
                StockLevels = list.ToArray();
            }
            else
            {
                sl.Amount = amount;
            }
        }

        /// <summary>
        /// Works like the overload above, and also reports the change as the new amount minus the
        /// old one, or the whole amount when there was no entry. For example, old 4 and new 10 give
        /// an adjustment of 6.
        /// </summary>
        public void SetStockLevel(int? storeId, decimal amount, out decimal adjustment)
        {
            var sl = StockLevels.FirstOrDefault(s => s.StoreId == (storeId ?? Store.MainStore.Id));
            if (sl == null)
            {
                var list = new List<StockLevel>(StockLevels);
                list.Add(new StockLevel { StoreId = storeId ?? Store.MainStore.Id, Amount = amount });
                StockLevels = list.ToArray();

                adjustment = amount;
            }
            else
            {
                adjustment = amount - sl.Amount;

                sl.Amount = amount;
            }
        }

        /// <summary>
        /// Leaves matching to each Discount's AppliesTo, and returns false for an empty array.
        /// </summary>
        public bool IsDiscounted(Discount[] discounts)
        {
            return discounts.Any(discount => discount.AppliesTo(this));
        }

        /// <summary>
        /// Returns the first applying discount in enumeration order, or null if none applies, so
        /// the order of the input decides which discount wins.
        /// </summary>
        public Discount GetDiscount(IEnumerable<Discount> discounts)
        {
            return discounts.FirstOrDefault(discount => discount.AppliesTo(this));
        }

        /// <summary>
        /// A product that does not track stock counts as in stock. Unlike GetStockLevelFor, this
        /// matches store.Id with no main-store fallback, and only a positive amount counts, so zero
        /// or a negative amount is out of stock.
        /// </summary>
        public bool IsInStock(Store store)
        {
            if (!TrackStockLevels) return true;
            if (StockLevels == null || StockLevels.Length == 0) return false;
            return (StockLevels.FirstOrDefault(p => p.StoreId == store.Id)?.Amount ?? decimal.Zero) > decimal.Zero;
        }

        public bool OneOptionMustBeSelected()
        {
            return HasSetting(ProductSettings.OptionForced) && !HasSetting(ProductSettings.MultipleOptions);
        }

        /// <summary>
        /// Products flagged NoLoyalty, ShippingMethod, ShippingAddon or PaymentSurcharge earn
        /// nothing, and all others earn loyalty.
        /// </summary>
        public bool EarnsLoyalty()
        {
            if (HasSetting(ProductSettings.NoLoyalty) || HasSetting(ProductSettings.ShippingMethod) || HasSetting(ProductSettings.ShippingAddon) || HasSetting(ProductSettings.PaymentSurcharge))
                return false;

            return true;
        }

        /// <summary>
        /// Turns Picture into a URL. An empty value gives an empty string, anything starting with
        /// "http" is returned unchanged, rooted paths get the server in front, and bare names get
        /// the server plus the upload prefix. For example, "a.jpg" becomes server +
        /// "/images/uploads/a.jpg". The legacy-prefix check returns the same result as the
        /// rooted-path check, because the prefix itself starts with "/".
        /// </summary>
        public string GetPicturePath(string server = "https://pictures.example")
        {
            if (string.IsNullOrEmpty(Picture))
            {
                return string.Empty;
            }

            if (Picture.StartsWith("http"))
            {
                return Picture;
            }

            if (Picture.StartsWith(LegacyPictureUploadMethod))
            {
                return server + Picture;
            }

            if (Picture.StartsWith("/"))
            {
                return server + Picture;
            }

            return server + LegacyPictureUploadMethod + Picture;
        }
        
        /// <summary>
        /// Always uses the default server. Normal size, empty paths and legacy upload paths come
        /// back unresized, while other paths get "&amp;resize=" and the enum name appended as they
        /// are.
        /// </summary>
        public string GetPictureResize(PictureSize size)
        {
            var path = GetPicturePath();

            if (string.IsNullOrEmpty(path) || size == PictureSize.Normal || path.Contains(LegacyPictureUploadMethod))
            {
                return path;
            }
            
            return path + "&resize=" + size;
        }

        /// <summary>
        /// Starts with ReduceBy 1, available for sale and one zero stock entry for the main store,
        /// so the StockLevels methods have an array to work on.
        /// </summary>
        public static Product CreateDefault()
        {
            return new Product(NoId) { ReduceBy = decimal.One, AvailableForSale = true, StockLevels = new[] { new StockLevel { StoreId = Store.MainStore.Id, Amount = decimal.Zero } } };
        }

        /// <summary>
        /// A null Stores array means every store and an empty one means none. A null current store
        /// id matches only the main store's id.
        /// </summary>
        public bool IsAvailableInStore(int? currentStoreId)
        {
            if (Stores == null) return true;
            if (Stores.Length == 0) return false;
            return Stores.Any(s => s == currentStoreId || (s == Store.MainStore.Id && currentStoreId == null));
        }

        /// <summary>
        /// The same as CreateDefault, plus an OrderQuantity and KitchenTicketNumber of 1.
        /// </summary>
        public static Product CreateNew()
        {
            return new Product(NoId) { ReduceBy = decimal.One, AvailableForSale = true, StockLevels = new[] { new StockLevel { StoreId = Store.MainStore.Id, Amount = decimal.Zero } }, OrderQuantity = 1, KitchenTicketNumber = 1 };
        }

        /// <summary>
        /// Any kitchen, receipt-order or auxiliary flag in either settings field makes the product
        /// print.
        /// </summary>
        public bool KitchenPrints()
        {
            return PrintKitchen || HasSetting(ProductSettings.ReceiptPrintOrder) || HasSetting(ProductSettings.KitchenOrderAuxiliary) || HasSetting(ProductSettings.KitchenOrderAuxiliary2) || HasSetting(ProductSettings.KitchenOrderAuxiliary3) || HasSetting2(ProductSettings2.KitchenOrderAuxiliary4);
        }

        /// <summary>
        /// All four conditions must hold: the screen flag is set, the product is available for
        /// sale, DiableInstore is clear, and the current store is allowed.
        /// </summary>
        public bool ShowOnSaleScreen(int? currentStoreId)
        {
            return HasSetting(ProductSettings.ShowOnSalesScreen) && AvailableForSale && !HasSetting(ProductSettings.DiableInstore) && IsAvailableInStore(currentStoreId);
        }

        /// <summary>
        /// An untyped holder that is set and read only through the two methods below, and this
        /// class never inspects it.
        /// </summary>
        object _settingsObject;

        public void SetSettingsObject(object o)
        {
            _settingsObject = o;
        }

        public object GetSettingsObject()
        {
            return _settingsObject;
        }

        public bool HasSetting2(ProductSettings2 setting)
        {
            return Settings2.HasFlag(setting);
        }

        /// <summary>
        /// Each member is a single bit, up to bit 30, so values combine within an int. These flags
        /// are stored in Settings, separately from ProductSettings2.
        /// </summary>
        [System.Flags]
        public enum ProductSettings
        {
            None = 0,
            ShowOnSalesScreen = 1 << 0,
            AskForQuantity = 1 << 1,
            AskForPrice = 1 << 2,
            SellInKg = 1 << 3,
            SellInL = 1 << 4,
            ReorderToLevel = 1 << 5,
            MultipleOptions = 1 << 6,
            DiableInstore = 1 << 7,
            Unused2 = 1 << 8,
            NotesIsName = 1 << 9,
            KitchenOrderOnly = 1 << 10,
            KitchenOrderAuxiliary3 = 1 << 11,
            KitchenOrderAuxiliary2 = 1 << 12,
            SellInHours = 1 << 13,
            [System.Obsolete]
            Combo = 1 << 14,
            GiftVoucher = 1 << 15,
            Recommendations = 1 << 16,
            CoReductionSource = 1 << 17,
            OptionForced = 1 << 18,
            RequiresId = 1 << 19,
            NoLoyalty = 1 << 20,
            ReceiptPrintOrder = 1 << 21,
            KitchenOrderAuxiliary = 1 << 22,
            QuantityFromScales = 1 << 23,
            HideFromReceipt = 1 << 24,
            ShippingMethod = 1 << 25,
            ShippingAddon = 1 << 26,
            ShippingScheduledInsideBusinessHours = 1 << 27,
            ShippingScheduledInsideBusinessDays = 1 << 28,
            ShippingScheduledCalendarDate = 1 << 29,
            PaymentSurcharge = 1 << 30,
        };
    }
}
