namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    /// <summary>
    /// The device element of an EziPay request: the same fields as an Epay device.
    /// </summary>
    public class EpayDevice : ZenbeNia.Public.Model.Epay.Request.EpayDevice
    {
    }
}
