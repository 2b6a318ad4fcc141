/*
 * Contract for finding products, product categories, customers and product options by id, barcode,
 * card or search text.
 */
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.Model.Service
{
    public interface ILookupService
    {
        ///<summary><b>NOT WORKING</b></summary>
        Product LookupProduct(int id);
       Product LookupProductSafe(int id);
        ProductCategory LookupProductCategorySafe(int id);
        /// <summary>
        /// Takes the product itself instead of a category id.
        /// </summary>
        ProductCategory LookupProductCategorySafe(Product product);
        string ProductNameSafe(int productId);
        Customer LookupCustomer(int customerId);
        IEnumerable<Customer> LookupCustomers(string filter, int? storeId, bool limitToCurrentStore);
        /// <summary>
        /// Returns Product along with a Customer if one was looked up using a Loyalty card
        /// </summary>
        Tuple<Customer, Product>[] SearchProductCustomers(string searchText, int? storeId, bool limitToCustomersToCurrentStore);
        /// <summary>
        /// Unlike SearchProductCustomers, this yields products only, without a customer found by
        /// loyalty card.
        /// </summary>
        IEnumerable<Product> SearchProducts(string searchText, int? storeId);
        ///<summary><b>NOT WORKING</b></summary>
        IEnumerable<Product> LookupRecommendations(int productId);
        IEnumerable<Product> LookupProducts(IEnumerable<int> productIds);
        CustomerCategory LookupCustomerCategory(Customer customer);
        /// <summary>
        /// These two answer with arrays, so one barcode or card scan can match no product or
        /// customer, or several.
        /// </summary>
        Product[] LookupProductCode(string barcode);
        Customer[] LookupCustomerCard(string barcode);
        /// <summary>
        /// Options are fetched by an array of ids and come back as a sequence.
        /// </summary>
        IEnumerable<ProductOption2Item> Options(int[] ids);

        ///<summary><b>NOT WORKING</b></summary>
        int ExchangeItProductId(string transactionProductId);

        ///<summary><b>NOT WORKING</b></summary>
        Product ExchangeItProduct(string transactionProductId);
    }
}
