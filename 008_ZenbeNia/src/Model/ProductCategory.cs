namespace ZenbeNia
{
    /// <summary>
    /// A product category of the older till's catalogue; Settings holds the XML API's bit field and the
    /// availability times are "HH:mm" text.
    /// </summary>
    public class ProductCategory
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Color { get; set; }
        public int Settings { get; set; }
        public string AvailabilityStartTime { get; set; }
        public string AvailabilityFinishTime { get; set; }
        public decimal? CustomTax { get; set; }
        public int SortOrder { get; set; }
        public int? ParentId { get; set; }

        /// <summary>
        /// The category of products that have none.
        /// </summary>
        /// <summary>The categories the product grid shows combos and gift vouchers under.</summary>
        public static ProductCategory Combo { get; } = new ProductCategory { ID = -2, Name = "Combos", Color = unchecked((int)0xFF6633CC) };
        public static ProductCategory GiftVouchers { get; } = new ProductCategory { ID = -3, Name = "Gift Vouchers", Color = unchecked((int)0xFFCC3366) };

        public System.Windows.Media.SolidColorBrush ColourBrush => VisualHelpers.IntToBrush(Color);

        /// <summary>Whether the category sells now: inside its availability hours, when it has them.</summary>
        public bool IsAvailable
        {
            get
            {
                var now = System.DateTime.Now.TimeOfDay;
                return (!UsesStartTime || now >= System.TimeSpan.Parse(AvailabilityStartTime)) && (!UsesFinishTime || now <= System.TimeSpan.Parse(AvailabilityFinishTime));
            }
        }

        public bool UsesStartTime => System.TimeSpan.TryParse(AvailabilityStartTime, out _);
        public bool UsesFinishTime => System.TimeSpan.TryParse(AvailabilityFinishTime, out _);

        public static ProductCategory Other { get; } = new ProductCategory { ID = -1, Name = "Other", Color = 0x66CC };

        public override string ToString() => Name;
    }
}
