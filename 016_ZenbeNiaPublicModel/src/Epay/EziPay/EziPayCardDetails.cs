namespace ZenbeNia.Public.Model.Epay.EziPay
{
    /// <summary>
    /// The CARD element of an EziPay request: the same PAN and PIN as an Epay card.
    /// </summary>
    public class EziPayCardDetails : CardDetails
    {
    }
}
