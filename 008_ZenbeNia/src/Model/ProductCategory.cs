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

        /// <summary>Whether the hours apply; unless set, whether the times are given.</summary>
        public bool UsesStartTime { get => _usesStartTime ?? System.TimeSpan.TryParse(AvailabilityStartTime, out _); set => _usesStartTime = value; }
        public bool UsesFinishTime { get => _usesFinishTime ?? System.TimeSpan.TryParse(AvailabilityFinishTime, out _); set => _usesFinishTime = value; }
        private bool? _usesStartTime, _usesFinishTime;

        /// <summary>How many of the catalogue's items are in the category (Products.UpdateCategoryProductCount).</summary>
        public int ProductCount { get; set; }

        /// <summary>The category's fields as the XML API takes them; a time is sent only while it applies.</summary>
        public string PostData =>
            "&id=" + ID + "&name=" + System.Uri.EscapeDataString(Name ?? string.Empty) + "&color=" + Color + "&settings=" + Settings +
            "&availabilitystarttime=" + (UsesStartTime ? AvailabilityStartTime : string.Empty) + "&availabilityfinishtime=" + (UsesFinishTime ? AvailabilityFinishTime : string.Empty) +
            "&customtax=" + CustomTax?.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&sortorder=" + SortOrder + "&parentid=" + ParentId;

        public void Add(string accessKey, int? staffId) =>
            ID = int.Parse(AdminApiFunctions.Call(Api.ApiRequest.ApiAction.AddCategory, accessKey, staffId, PostData).GetResponseProperty("ID"));

        public void Update(string accessKey, int? staffId) => AdminApiFunctions.Call(Api.ApiRequest.ApiAction.UpdateCategory, accessKey, staffId, PostData);

        public static ProductCategory Other { get; } = new ProductCategory { ID = -1, Name = "Other", Color = 0x66CC };

        public override string ToString() => Name;
    }
}
