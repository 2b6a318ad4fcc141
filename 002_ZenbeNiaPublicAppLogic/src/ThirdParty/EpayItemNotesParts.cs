/*
 * Holds the newline-separated fields that EpayHelpers reads from and writes to a sale item's
 * Notes.
 */
namespace ZenbeNia.Public.AppLogic.ThirdParty;

public class EpayItemNotesParts
{
    public string ProductName { get; set; }

    public string ProductIdentifier { get; set; }

    public string PAN { get; set; }

    public string HostTransactionId { get; set; }
}
