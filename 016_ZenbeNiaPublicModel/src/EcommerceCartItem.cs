/*
 * A shopping-cart line with a product, quantity, base price and one of two option lists, from
 * which it derives an option-adjusted price, an option label and whether any options exist.
 * Options takes precedence: when it is non-empty, both PriceWithOptions and OptionsText ignore
 * Options2, even if Options2 also has entries.
 */
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class EcommerceCartItem
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }

        public decimal PriceWithOptions
        {
            get
            {
                if (Options != null && Options.Length > 0)
                    return Price + Options.Sum(o => o.AddToPrice);

                if (Options2 != null && Options2.Length > 0)
                    return Price + Options2.Sum(o => o.AddsToPrice ?? 0);

                return Price;
            }
        }

        public string OptionsText
        {
            get
            {
                if (Options != null && Options.Length > 0)
                    return string.Join(" / ", Options.Select(o => o.Name));

                if (Options2 != null && Options2.Length > 0)
                    return string.Join(" / ", Options2.Select(o => o.Name));

                return string.Empty;
            }
        }

        public ProductOption[] Options { get; set; }

        public bool HasOptions
        {
            get { return (Options != null && Options.Length > 0) || (Options2 != null && Options2.Length > 0); }
        }

        public string Notes { get; set; }

        public int[] Options2Ids { get; set; }
        public ProductOption2Item[] Options2 { get; set; }
    }
}
