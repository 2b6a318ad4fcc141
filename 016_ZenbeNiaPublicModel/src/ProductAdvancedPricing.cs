/*
 * One advanced price for an item given by id and item type, as listed in
 * Product.CustomerCategoryPricing.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductAdvancedPricing : IEntity
    {
        public int ItemId { get; set; }
        public ProductAdvancedPricingType ItemType { get; set; }
        public decimal Price { get; set; }
        public int Id { get; set; }
        public void SetId(int id)
        {
        }
    }
}
