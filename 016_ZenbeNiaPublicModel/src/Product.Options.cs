/*
 * An option with a name, an amount added to the price and a default flag.
 */
namespace ZenbeNia.Public.Model
{
    public class ProductOption
    {
        public string Name { get; set; }
        public decimal AddToPrice { get; set; } 
        public bool IsDefault { get; set; }
    }
}
