/*
 * Start-of-transaction response; its Data supplies the polling URL.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class TransactionResult : TransactionBase
    {
        public string? merchantAccessToken { get; set; }
        public TransactionResultData? Data { get; set; }
    }
}
