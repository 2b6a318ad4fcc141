/*
 * One custom product-grid button: label, optional product, colour, row and column, and settings.
 */
namespace ZenbeNia.Public.Model.ProductGrid
{
    public class CustomGridButtonData
    {
        public string Label { get; set; }
        public int? ProductId { get; set; }
        public int Color { get; set; }
        public int Row { get; set; }
        public int Column { get; set; }
        public CustomGridButtonSettings Settings { get; set; }
    }
}
