/*
 * Plain data for a custom product grid, nested three levels. The grid holds a version, settings, a
 * group location and its groups. Each group holds a label, a row and column size, a colour,
 * settings and its buttons. Each button holds a label, an optional product id, a colour and its
 * row and column.
 */
namespace ZenbeNia.Controls.SalesScreen.ProductSelector.CustomGrid
{
    public class CustomGridData
    {
        #region Properties
        public int Version { get; set; }
        public int Settings { get; set; }
        public CustomGridGroupLocations GroupLocation { get; set; }
        public CustomGridGroupData[] Items { get; set; }
        #endregion
    }

    public class CustomGridGroupData
    {
        #region Properties
        public string Label { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public int Color { get; set; }
        public CustomGridGroupSettings Settings { get; set; }
        public CustomGridButtonData[] Items { get; set; }
        #endregion
    }

    public class CustomGridButtonData
    {
        #region Properties
        public string Label { get; set; }
        /// <summary>
        /// Nullable, so a button can be stored without any product attached.
        /// </summary>
        public int? ProductId { get; set; }
        public int Color { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public CustomGridButtonSettings Settings { get; set; }
        #endregion
    }
}
