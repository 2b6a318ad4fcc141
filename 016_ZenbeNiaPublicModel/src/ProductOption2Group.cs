/*
 * An option group that belongs to a product by id, with a name and optional Min and Max bounds.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductOption2Group : EntityBase
    {
        public ProductOption2Group(int id) : base(id)
        {
        }
        public int ProductId { get; set; }
        public string Name { get; set; }
        public int? Min { get; set; }
        public int? Max { get; set; }
    }

   
}
