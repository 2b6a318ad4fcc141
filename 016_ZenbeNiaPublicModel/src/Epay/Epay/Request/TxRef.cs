/*
 * A reference to an earlier Epay transaction, given as a type and a value.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    public class TxRef
    {
        public string TYPE { get; set; }
        public string Value { get; set; }
    }
}
