/*
 * Pairing reply whose only field is the returned Secret string.
 */
namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Response
{
    internal class PairResponse
    {
        public string Secret { get; set; }
    }
}
