/*
 * Print outcomes OK, printer error and not ready, numbered from zero in order.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public enum VXLinkPrintResult
    {
        OK,
        PrinterError,
        NotReady
    }
}
