/*
 * A line of a sale that holds the product, price, quantity, discounts, chosen options and a 64-bit
 * Settings value used as SaleItemSettings flags. Besides ordinary flags, twelve of those bits hold
 * the amount already paid in cents: SetPaid writes them and GetPaid reads them back. FromProduct
 * builds a line from a product. Clone and CloneFrom copy field by field, and the ContentsEqual
 * methods compare field by field, with arrays compared by reference. CanCombine decides whether a
 * product may be merged into this line.
 */
using ZenbeNia.Public.Model.Ecommerce;
using System;

namespace ZenbeNia.Public.Model
{
    public class SaleItem
    {
        public long? Id { get; set; }
        public int ProductId { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public ProductDiscountType DiscountType { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal XForYPrice { get; set; }
        public decimal XForYCount { get; set; }
        /// <summary>
        /// Bit flags stored as a long; SetSetting casts each flag to long to set or clear it.
        /// </summary>
        public long Settings { get; set; }
        public int? StaffId { get; set; }
        public ProductOption[] SelectedOptions { get; set; }
        [Obsolete]
        public int[] Option2Ids { get; set; }
        public SaleItemOption2[] SelectedOptions2 { get; set; }
        public string XchangeITBarcode { get; set; }

        public string Notes { get; set; }
        public int? DiscountId { get; set; }

        public string NameOnGiftCard { get; set; }
        public string EmailOnGiftCard { get; set; }
        public string MessageOnGiftCard { get; set; }
        public CustomerMembershipDetails CustomerMembershipDetails { get; set; }
        /// <summary>
        /// Takes the price from the product's Retail and the discount from the product, with
        /// quantity one; Epay products are flagged to ignore the sale-level discount.
        /// </summary>
        public static SaleItem FromProduct(Product product)
        {
            var item = new SaleItem
            {
                ProductId = product.Id,
                Price = product.Retail,
                Quantity = decimal.One,
                DiscountAmount = product.DiscountAmount,
                DiscountType = product.DiscountType
            };

            if (product.ProductType == ProductType.Epay)
                item.SetSetting(SaleItemSettings.IgnoreSaleDiscount, true);

            return item;
        }
        
        public bool GetSetting(SaleItemSettings setting)
        {
            return ((SaleItemSettings)Settings).HasFlag(setting);
        }
        public void SetSetting(SaleItemSettings setting, bool value)
        {
            if (value)
                Settings |= (long)setting;
            else
                Settings &= ~(long)setting;
        }
        [Obsolete("Use ProductNameDisplay")]
        public string GetName(Product product)
        {
            // Under NotesIsName, non-empty notes replace the product name.
            if (product.HasSetting(Product.ProductSettings.NotesIsName) && !string.IsNullOrEmpty(Notes))
            {
                return Notes;
            }
            if (product.ProductType == ProductType.EpayEpay && !string.IsNullOrEmpty(Notes))
            {
                // For EpayEpay only the first line of the notes is used, e.g. notes of Card,
                // newline, Code give Card; with no newline, or a newline at position 0, the whole
                // notes are returned.
                var pos = Notes.IndexOf('\n');
                return pos <= 0 ? Notes : Notes.Substring(0, pos);
            }
            return product.Name;
        }
        [Obsolete("Use ProductNameDisplay")]
        public string GetNotes(Product product)
        {
            // These product types and settings show no notes, and every other product gets Notes
            // unchanged.
            if (product.HasSetting(Product.ProductSettings.NotesIsName) ||
                product.ProductType == ProductType.Epay ||
                product.ProductType == ProductType.EpayEpay ||
                product.ProductType == ProductType.CardSurcharge ||
                product.HasSetting(Product.ProductSettings.GiftVoucher))
                return string.Empty;
            return Notes;
        }
        /// <summary>
        /// Joins the twelve paid bits into a binary string, most significant first, parses it in
        /// base 2 and divides by 100, so the largest value is 4095 cents, 40.95; e.g. bits
        /// 010011010010 give 1234, which is 12.34.
        /// </summary>
        public decimal GetPaid()
        {
            return Convert.ToInt32(
                           Bit(SaleItemSettings.PaidBit12) +
                           Bit(SaleItemSettings.PaidBit11) +
                           Bit(SaleItemSettings.PaidBit10) +
                           Bit(SaleItemSettings.PaidBit9) +
                           Bit(SaleItemSettings.PaidBit8) +
                           Bit(SaleItemSettings.PaidBit7) +
                           Bit(SaleItemSettings.PaidBit6) +
                           Bit(SaleItemSettings.PaidBit5) +
                           Bit(SaleItemSettings.PaidBit4) +
                           Bit(SaleItemSettings.PaidBit3) +
                           Bit(SaleItemSettings.PaidBit2) +
                           Bit(SaleItemSettings.PaidBit1), 2) / 100.0m;
        }

        /// <summary>
        /// Array fields and CustomerMembershipDetails are copied as references, so the clone shares
        /// them with the original.
        /// </summary>
        public SaleItem Clone()
        {
            return new SaleItem
            {
                Quantity = Quantity,
                SelectedOptions = SelectedOptions,
                SelectedOptions2 = SelectedOptions2,
                ProductId = ProductId,
                DiscountAmount = DiscountAmount,
                DiscountType = DiscountType,
                Option2Ids = Option2Ids,
                Settings = Settings,
                Price = Price,
                XForYCount = XForYCount,
                XForYPrice = XForYPrice,
                Notes = Notes,
                StaffId = StaffId,
                Id = Id,
                CustomerMembershipDetails = CustomerMembershipDetails
            };
        }
        

        private string Bit(SaleItemSettings bit)
        {
            return GetSetting(bit) ? "1" : "0";
        }
        /// <summary>
        /// Reads position i counted from the right end of the binary string, which is bit i;
        /// positions past the string's length read as 0.
        /// </summary>
        private static bool GetBit(char[] bits, int i)
        {
            if (bits.Length == 0 || bits.Length - 1 < i)
                return false;
            return bits[bits.Length - i - 1] == '1';
        }
        public void SetPaid(decimal i)
        {
            // Rounds to cents away from zero and rewrites every paid bit, PaidBit1 lowest through
            // PaidBit12, so old bits are cleared and bits above the twelfth are dropped; e.g.
            // 12.345 becomes 1235 cents, while 50.00 is 5000 cents, keeps 904 and reads back as
            // 9.04.
            var bits = Convert.ToString((int)(Math.Round(i, 2, MidpointRounding.AwayFromZero) * 100), 2).ToCharArray();
            SetSetting(SaleItemSettings.PaidBit1, GetBit(bits, 0));
            SetSetting(SaleItemSettings.PaidBit2, GetBit(bits, 1));
            SetSetting(SaleItemSettings.PaidBit3, GetBit(bits, 2));
            SetSetting(SaleItemSettings.PaidBit4, GetBit(bits, 3));
            SetSetting(SaleItemSettings.PaidBit5, GetBit(bits, 4));
            SetSetting(SaleItemSettings.PaidBit6, GetBit(bits, 5));
            SetSetting(SaleItemSettings.PaidBit7, GetBit(bits, 6));
            SetSetting(SaleItemSettings.PaidBit8, GetBit(bits, 7));
            SetSetting(SaleItemSettings.PaidBit9, GetBit(bits, 8));
            SetSetting(SaleItemSettings.PaidBit10, GetBit(bits, 9));
            SetSetting(SaleItemSettings.PaidBit11, GetBit(bits, 10));
            SetSetting(SaleItemSettings.PaidBit12, GetBit(bits, 11));
        }

        /// <summary>
        /// Only the plain Product type without the scale, kilogram or notes-as-name settings
        /// qualifies, and then only while this line has no selected options, no paid amount, no
        /// notes and neither the HasPrinted nor the IdVerified flag.
        /// </summary>
        public bool CanCombine(Product product)
        {
            if (product.ProductType != ProductType.Product)
                return false;
            if (product.HasAnySetting(Product.ProductSettings.QuantityFromScales, Product.ProductSettings.SellInKg, Product.ProductSettings.NotesIsName))
                return false;
            if ((SelectedOptions == null || SelectedOptions.Length == 0) &&
                GetPaid() == decimal.Zero &&
                string.IsNullOrEmpty(Notes) &&
                !GetSetting(SaleItemSettings.HasPrinted) &&
                !GetSetting(SaleItemSettings.IdVerified))
                return true;
            return false;
        }
        /// <summary>
        /// Copies the fields from other onto this instance, sharing its arrays and membership
        /// details by reference.
        /// </summary>
        public void CloneFrom(SaleItem other)
        {
            Id = other.Id;
            ProductId = other.ProductId;
            Price = other.Price;
            DiscountAmount = other.DiscountAmount;
            DiscountType = other.DiscountType;
            XForYPrice = other.XForYPrice;
            XForYCount = other.XForYCount;
            Quantity = other.Quantity;
            Settings = other.Settings;
            StaffId = other.StaffId;
            Option2Ids = other.Option2Ids;
            SelectedOptions = other.SelectedOptions;
            SelectedOptions2 = other.SelectedOptions2;
            Notes = other.Notes;
            DiscountId = other.DiscountId;
            CustomerMembershipDetails = other.CustomerMembershipDetails;
        }

        /// <summary>
        /// False for null; strings compare by value but the option arrays compare by reference, so
        /// equal contents held in separate arrays count as different.
        /// </summary>
        public bool ContentsEqual(SaleItem other)
        {
            if (other == null)
                return false;
            return Id == other.Id &&
                   ProductId == other.ProductId &&
                   Price == other.Price &&
                   DiscountAmount == other.DiscountAmount &&
                   this.DiscountType == other.DiscountType &&
                   XForYPrice == other.XForYPrice &&
                   XForYCount == other.XForYCount &&
                   Quantity == other.Quantity &&
                   this.Settings == other.Settings &&
                   StaffId == other.StaffId &&
                   Option2Ids == other.Option2Ids &&
                   SelectedOptions == other.SelectedOptions &&
                   SelectedOptions2 == other.SelectedOptions2 &&
                   Notes == other.Notes &&
                   DiscountId == other.DiscountId &&
                   this.CustomerMembershipDetails == other.CustomerMembershipDetails;
        }
        /// <summary>
        /// Same comparison as ContentsEqual without Quantity, so two lines that differ only in
        /// quantity match.
        /// </summary>
        public bool ContentsEqualIgnoreQuantity(SaleItem other)
        {
            if (other == null)
                return false;
            return Id == other.Id &&
                   ProductId == other.ProductId &&
                   Price == other.Price &&
                   DiscountAmount == other.DiscountAmount &&
                   this.DiscountType == other.DiscountType &&
                   XForYPrice == other.XForYPrice &&
                   XForYCount == other.XForYCount &&
                   this.Settings == other.Settings &&
                   StaffId == other.StaffId &&
                   Option2Ids == other.Option2Ids &&
                   SelectedOptions == other.SelectedOptions &&
                   SelectedOptions2 == other.SelectedOptions2 &&
                   Notes == other.Notes &&
                   DiscountId == other.DiscountId &&
                   this.CustomerMembershipDetails == other.CustomerMembershipDetails;
        }
    }
}
