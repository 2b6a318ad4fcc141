/*
 * Holds a batch of sales, with products, customers and stores indexed by id for lookup. The
 * constructor builds the dictionaries with ToDictionary, which throws if two entries share an Id.
 * Options2Items is never assigned here, so it stays null.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class LoadedSales
    {
        public Sale[] Sales { get; }
        
        Dictionary<int, Product> Products { get; }
        public ProductOption2Item[] Options2Items { get; }
        public ProductCategory[] ProductCategories { get; }

        Dictionary<int, Customer> Customers { get; }
        public Dictionary<int, Store> Stores { get; }

        public LoadedSales(
            Sale[] sales,
            IEnumerable<Product> products,
            ProductCategory[] productCategories,
            IEnumerable<Customer> customers,
            Store[] stores)
        {
            Sales = sales;

            Products = products.ToDictionary(p => p.Id, p => p);
            ProductCategories = productCategories;

            Customers = customers.ToDictionary(p => p.Id, p => p);

            Stores = stores.ToDictionary(p => p.Id, p => p);
        }
        
        public Product GetProductSafe(SaleItem saleItem)
        {
            // A missing product id maps to the DeletedProduct placeholder rather than throwing
            // KeyNotFoundException.
            if (!Products.ContainsKey(saleItem.ProductId)) return Product.DeletedProduct;

            return Products[saleItem.ProductId];
        }
    }
}
