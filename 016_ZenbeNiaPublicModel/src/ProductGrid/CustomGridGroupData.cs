/*
 * One group of a custom grid, with its label, row and column counts, color, settings and buttons.
 */
namespace ZenbeNia.Public.Model.ProductGrid
{
    public class CustomGridGroupData
    {
        public string Label { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public int Color { get; set; }
        public CustomGridGroupSettings Settings { get; set; }
        public CustomGridButtonData[] Items { get; set; }
    }
}
