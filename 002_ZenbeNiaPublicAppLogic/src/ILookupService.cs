/*
 * Contract for looking up products and customers by id or text, including a combined search that
 * pairs customers with products and recommendations for a product id.
 */
using System.Collections.Generic;
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic {
    public interface ILookupService {
        Product LookupProduct(int id);
        string ProductNameSafe(int productId);

        Customer LookupCustomer(int customerId);
        IEnumerable<Customer> LookupCustomers(string filter);
        Tuple<Customer, Product>[] SearchProductCustomers(string searchText);
        IEnumerable<Product> LookupRecommendations(int productId);
    }
}
