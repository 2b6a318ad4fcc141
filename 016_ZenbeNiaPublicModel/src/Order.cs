/*
 * A stock order, for a supplier or moving between stores, with its lines, dates, direction, notes
 * and staff. GetItemsOrdered sorts the lines by a product code looked up in a caller-supplied
 * product list.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    public class Order : StockBase
    {
        public Order(int id) : base(id) { }

        public int? SupplierId { get; set; }
        public int StoreId { get; set; }
        public OrderProduct[] Products { get; set; }
        public string Reference { get; set; }
        public UtcDateTime Expected { get; set; }
        public UtcDateTime Filled { get; set; }
        public OrderDirection Direction { get; set; }
        public string AccessKey { get; set; }
        public string Notes { get; set; }
        public string InternalNotes { get; set; }

        public long? SaleId { get; set; }
        public int? ToStoreId { get; set; }
        public int? FromStoreId { get; set; }
        public int? CreatedStaffId { get; set; }
        public int? FilledStaffId { get; set; }


        public IEnumerable<OrderProduct> GetItemsOrdered(List<Product> products)
        {
            // OrderBy is lazy, so GetCode runs only when the result is enumerated, and each lookup
            // scans the whole list.
            return Products.OrderBy(pl => GetCode(pl, products));
        }

        /// <summary>
        /// Picks SupplierCode, then Supplier2Code, then Code, skipping any that are null or empty.
        /// A line whose product is not in the list gets an empty string, so it sorts first. For
        /// example, a product with an empty SupplierCode and Supplier2Code "B7" sorts as "B7".
        /// </summary>
        private static string GetCode(OrderProduct pl, List<Product> products)
        {

            var product = products.FirstOrDefault(p => p.Id == pl.ProductId);

            if (product == null)
                return string.Empty;

            if (!string.IsNullOrEmpty(product.SupplierCode))
                return product.SupplierCode;

            if (!string.IsNullOrEmpty(product.Supplier2Code))
                return product.Supplier2Code;

            return product.Code ?? string.Empty;

        }
    }
}
