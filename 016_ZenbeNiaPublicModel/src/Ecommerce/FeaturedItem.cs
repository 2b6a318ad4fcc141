/*
 * A featured image with its id and path, optionally linked to a product id.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class FeaturedItem
    {
        public int ImageId { get; set; }
        public string ImagePath { get; set; }
        public int? ProductId { get; set; }
    }
}
