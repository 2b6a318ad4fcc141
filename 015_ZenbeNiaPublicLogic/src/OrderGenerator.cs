/*
 * Splits a sale into outgoing supplier orders, one for each supplier group that has at least one
 * of the sale's items. GenerateOrders groups the full product list by SupplierId and passes each
 * key to CreateOrder. CreateOrder matches every sale item against that list and returns null when
 * nothing matches, and the query filters those nulls out.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic
{
    public static class OrderGenerator
    {
        public static Order[] GenerateOrders(Sale sale, List<Product> products)
        {
            // Products with no SupplierId form their own group, so their items become an order
            // whose SupplierId is null. Nullable equality treats null as equal to null.
            var orders =
                from g in products.GroupBy(p => p.SupplierId)
                let order = CreateOrder(g.Key, products, sale)
                where order != null
                select order;
            return orders.ToArray();
        }

        /// <summary>
        ///     Returns null if the sale has no products from the supplier (doesn't create empty orders).
        /// </summary>
        private static Order CreateOrder(int? supplierId, List<Product> products, Sale sale)
        {
            var orderItems = new List<OrderProduct>();
            foreach (var item in sale.Items)
            {
                // A sale item whose ProductId matches no product is skipped. If several products
                // share an id, the first one wins.
                var product = products.FirstOrDefault(p => p.Id == item.ProductId);
                if (product != null && (product.SupplierId == supplierId))
                {
                    // Each line is priced at the product's Cost. The cast of Quantity to int
                    // truncates toward zero, so a quantity of 2.7 becomes 2.
                    orderItems.Add(new OrderProduct
                    {
                        Notes = item.Notes,
                        Price = product.Cost,
                        ProductId = product.Id,
                        Quantity = (int)item.Quantity
                    });
                }
            }
            // Returning null rather than an empty order is how GenerateOrders' where clause drops
            // suppliers that have no matching items.
            if (orderItems.Count == 0)
            {
                return null;
            }
            // NoId goes in the constructor; the expected date is one day after creation, in
            // UTC.
            return new Order(EntityBase.NoId)
            {
                Reference = "Order For Sale #" + sale.Id,
                Products = orderItems.ToArray(),
                Created = UtcDateTime.Now,
                Direction = OrderDirection.Out,
                Notes = sale.Notes,
                SupplierId = supplierId,
                SaleId = sale.Id,
                Expected = UtcDateTime.Now.AddDays(1),
            };
        }
    }
}
