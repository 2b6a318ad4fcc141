/*
 * Holds the data for one token: product, printed quantity, sale line, position and total, sale
 * notes and category. Outside this assembly only Product and Quantity can be set.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.TokenPrinting
{
    public class TokenPrintItem
    {
        public Product Product { get; set; }
        public decimal Quantity { get; set; }
        public SaleItem SaleItem { get; internal set; }
        public decimal Number { get; internal set; }
        public decimal NumberOf { get; internal set; }
        public string SaleNotes { get; internal set; }
        public ProductCategory Category { get; internal set; }
    }
}
