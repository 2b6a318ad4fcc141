/*
 * The side where a product grid group sits, with Right at 0.
 */
namespace ZenbeNia.Public.Model.ProductGrid
{
    public enum CustomGridGroupLocations
    {
        Right = 0, Left = 1, Top = 2, Bottom=3
    }
}
