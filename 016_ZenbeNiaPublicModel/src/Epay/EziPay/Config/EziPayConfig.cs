namespace ZenbeNia.Public.Model.Epay.EziPay.Config
{
    /// <summary>
    /// EziPay settings, stored under the "Epay" key; the same fields as the Epay service's config.
    /// </summary>
    public class EziPayConfig : Epay.EpayConfig
    {
    }
}
