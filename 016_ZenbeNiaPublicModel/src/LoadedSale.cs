/*
 * Bundles one sale with the products, categories, customer and store loaded for it, all read-only
 * after construction. The shorter constructor leaves Options2Items null. GetProductSafe resolves a
 * sale item's product by id, returning the shared DeletedProduct placeholder instead of null when
 * Products has no match.
 */
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class LoadedSale
    {
        public Sale Sale { get; }
        public Product[] Products { get; }
        public ProductOption2Item[] Options2Items { get; }
        public ProductCategory[] ProductCategories { get; }
        public Customer Customer { get; }
        public Store Store { get; }

        public LoadedSale(
            Sale sale,
            Product[] products,
            ProductCategory[] productCategories,
            Customer customer,
            Store store)
        {
            Sale = sale;
            Products = products;
            ProductCategories = productCategories;
            Customer = customer;
            Store = store;
        }
        
        public LoadedSale(
            Sale sale,
            Product[] products,
            ProductOption2Item[] options2Items,
            ProductCategory[] productCategories,
            Customer customer,
            Store store)
        {
            Sale = sale;
            Products = products;
            Options2Items = options2Items;
            ProductCategories = productCategories;
            Customer = customer;
            Store = store;
        }

        /// <summary>
        /// This is a linear scan over Products, and if several products share an id, the first one
        /// wins.
        /// </summary>
        public Product GetProductSafe(SaleItem saleItem)
        {
            return Products.FirstOrDefault(p => p.Id == saleItem.ProductId) ?? Product.DeletedProduct;
        }
    }
}
