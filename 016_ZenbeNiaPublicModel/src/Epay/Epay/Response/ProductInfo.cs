/*
 * Product link data from an Epay response, in URL and URL64 form.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Response
{
    public class ProductInfo
    {
        public string URL { get; set; }
        public string URL64 { get; set; }
    }
}
