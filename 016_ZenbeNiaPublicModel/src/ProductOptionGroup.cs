/*
 * A named group that holds an array of ProductOption items.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductOptionGroup
    {
        public string Name { get; set; }
        public ProductOption[] Items { get; set; }
    }
}
