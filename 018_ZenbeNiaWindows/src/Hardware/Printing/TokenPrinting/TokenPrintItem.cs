/*
 * Data for one printed token: the product and quantity, the sale line it came from, its position
 * Number out of NumberOf, the sale notes, and a category.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Hardware.Printing.TokenPrinting;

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
