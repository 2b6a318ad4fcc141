/*
 * Callback type that receives receipt text to be printed.
 */
namespace ZenbeNia.Eftpos
{
    public delegate void PrintReceiptHandler(string receipt);
}
