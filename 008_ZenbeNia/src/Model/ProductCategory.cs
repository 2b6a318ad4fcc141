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
        public static ProductCategory Other { get; } = new ProductCategory { ID = -1, Name = "Other", Color = 0x66CC };

        public override string ToString() => Name;
    }
}
