/*
 * Product record built on EntityBase that holds pricing, supplier, stock, kitchen, ecommerce and
 * shipping data plus a bit-flag set of behaviours in Settings. The flag helpers read and change
 * Settings, and the forced-option and loyalty rules are derived from those flags. Code may hold
 * several codes separated by CR LF, and GetFirstCode and HasCode split on that separator. Two
 * shared static instances stand for a deleted product and in-store pickup.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class ModernProduct : EntityBase
    {
        public ModernProduct(int id) : base(id)
        {

        }

        /// <summary>
        /// Each member is a separate power of two, so several can be combined in Settings. The top
        /// one, PaymentSurcharge, uses bit 30, the highest bit below the sign bit of the int-backed
        /// enum.
        /// </summary>
        [Flags]
        public enum ProductSettings
        {
            None = 0,
            ShowOnSalesScreen = 1,
            AskForQuantity = 2,
            AskForPrice = 4,
            SellInKg = 8,
            SellInL = 16,
            ReorderToLevel = 32,
            MultipleOptions = 64,
            DiableInstore = 128,
            Unused2 = 256,
            Unused3 = 512,
            KitchenOrderOnly = 1024,
            KitchenOrderAuxillary3 = 2048,
            KitchenOrderAuxillary2 = 4096,
            SellInHours = 8192,
            Combo = 16384,
            GiftVoucher = 32768,
            Recommendations = 65536,
            CoReductionSource = 131072,
            OptionForced = 262144,
            RequiresId = 524288,
            NoLoyalty = 1048576,
            ReceiptPrintOrder = 2097152,
            KitchenOrderAuxillary = 4194304,
            QuantityFromScales = 8388608,
            HideFromReceipt = 16777216,
            ShippingMethod = 33554432,
            ShippingAddon = 67108864,
            ShippingScheduledInsideBusinessHours = 134217728,
            ShippingScheduledInsideBusinessDays = 268435456,
            ShippingScheduledCalendarDate = 536870912,
            PaymentSurcharge = 1073741824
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
        public ProductSettings Settings { get; set; }
        public bool TrackStockLevels { get; set; }
        public int LowStockLevel { get; set; }
        public ProductOptionGroup[] Options { get; set; }

        /// <summary>
        /// A null array and a zero-length array both count as having no options.
        /// </summary>
        public bool HasOptions()
        {
            return Options != null && Options.Length > 0;
        }

        public string Picture { get; set; }
        public string Description { get; set; }
        public int OrderQuantity { get; set; }
        public string SupplierCode { get; set; }
        public string Supplier2Code { get; set; }
        public int[] Recommendations { get; set; }
        public bool PrintKitchen { get; set; }
        public string KitchenInstructions { get; set; }
        public string KitchenName { get; set; }
        public bool Ecommerce { get; set; }
        public decimal? CustomTax { get; set; }
        public int? EveryXFree { get; set; }
        public bool AvailableForSale { get; set; }

        /// <summary>
        /// HasFlag needs every bit of the argument to be set, so a combined value asks for all of
        /// them, and None always gives true.
        /// </summary>
        public bool HasSetting(ProductSettings setting)
        {
            return Settings.HasFlag(setting);
        }

        /// <summary>
        /// Returns on the first flag that is present. With no arguments the result is false, and a
        /// None argument makes it true.
        /// </summary>
        public bool HasAnySetting(params ProductSettings[] settings)
        {
            foreach (var setting in settings)
                if (Settings.HasFlag(setting))
                    return true;
            return false;
        }

        /// <summary>
        /// OR sets the bits and AND with the complement clears them, leaving other bits as they
        /// were. For example, Settings 6 (AskForQuantity|AskForPrice) with AskForPrice cleared
        /// becomes 2.
        /// </summary>
        public void SetSetting(ProductSettings setting, bool value)
        {
            if (value)
                Settings |= setting;
            else
                Settings &= ~setting;
        }

        public decimal ReduceBy { get; set; }
        public string[] Serials { get; set; }
        public ProductStockMethods StockMethod { get; set; }

        public int? Weight { get; set; }
        public int? Width { get; set; }
        public int? Height { get; set; }
        public int? Length { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// Only a CR LF pair marks several codes, so a Code that uses bare line feeds counts as a
        /// single code.
        /// </summary>
        private bool IsMultiCode
        {
            get
            {
                return Code != null && Code.Contains("\r\n");
            }
        }

        /// <summary>
        /// Both are single shared instances with settable properties, so a change made through one
        /// reference is seen by every user of it.
        /// </summary>
        public static ModernProduct DeletedProduct { get; } = new ModernProduct(NoId) { Name = "DELETED", Deleted = true };
        public static ModernProduct EcommerceInStorePickup { get; } = new ModernProduct(-2) { Name = "In Store Pick Up" };

        public DateTime? AddedUtc { get; set; }
        public string EcommerceHtmlHeader { get; set; }
        public string EcommerceMetaDescription { get; set; }
        public string EcommercePageTitle { get; set; }

        /// <summary>
        /// Returns the text before the first CR LF, so "A1" CR LF "B2" gives "A1". A single code,
        /// or a null Code, is returned unchanged.
        /// </summary>
        public string GetFirstCode()
        {
            if (IsMultiCode)
            {
                return Code.Substring(0, Code.IndexOf("\r\n"));
            }
            else
            {
                return Code;
            }
        }

        /// <summary>
        /// Compares the whole Code string, or each line of it when Code holds several codes, so
        /// any one of them matches.
        /// </summary>
        public bool HasCode(string code)
        {
            // A null or empty search never matches. A null Code with a non-empty search reaches
            // the equality test and gives false.
            if (string.IsNullOrEmpty(code))
                return false;
            // Empty entries kept by the split can never match, because empty searches were
            // rejected above. For example, "A1" CR LF "B2" matches "B2".
            if (IsMultiCode)
                return Code.Split(new[] { "\r\n" }, StringSplitOptions.None).Contains(code);
            return Code == code;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// True only when OptionForced is set and MultipleOptions is not; if both are set, the
        /// result is false.
        /// </summary>
        public bool OneOptionMustBeSelected()
        {
            return HasSetting(ModernProduct.ProductSettings.OptionForced) && !HasSetting(ModernProduct.ProductSettings.MultipleOptions);
        }

        /// <summary>
        /// Any one of these four flags excludes the product, so a shipping addon earns no loyalty
        /// even without NoLoyalty.
        /// </summary>
        public bool EarnsLoyalty()
        {
            if (HasSetting(ModernProduct.ProductSettings.NoLoyalty) ||
                HasSetting(ModernProduct.ProductSettings.ShippingMethod) ||
                HasSetting(ModernProduct.ProductSettings.ShippingAddon) ||
                HasSetting(ModernProduct.ProductSettings.PaymentSurcharge))
            {
                return false;
            }

            return true;
        }
    }
}
