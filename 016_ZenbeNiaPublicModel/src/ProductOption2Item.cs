/*
 * An option item tied to a product and a group by ids, with a name, an optional amount added to
 * the price, a default flag and an optional linked product.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductOption2Item : EntityBase
    {
        public ProductOption2Item(int id) : base(id)
        {
        }
        public int ProductId { get; set; }
        public int GroupId { get; set; }
        public string Name { get; set; }
        public decimal? AddsToPrice { get; set; }
        public bool Default { get; set; }
        public int? LinkedProductId { get; set; }
    }
}
