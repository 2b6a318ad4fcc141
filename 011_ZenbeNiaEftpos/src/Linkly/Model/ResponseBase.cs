/*
 * Defines the reply envelope, with the payload under Response beside the session id and response
 * type, and the flag set found inside purchase data.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Model;

public abstract class ResponseBase<T>
{
    public T Response { get; set; }
    public string SessionId { get; set; }
    public string ResponseType { get; set; }
}

/// <summary>
/// Each flag is kept as the text it arrives as.
/// </summary>
public class TransactionFlags
{
    public string Offline { get; set; }
    public string ReceiptPrinted { get; set; }
    public string CardEntry { get; set; }
    public string CommsMethod { get; set; }
    public string Currency { get; set; }
    public string PayPass { get; set; }
    public string UndefinedFlag6 { get; set; }
    public string UndefinedFlag7 { get; set; }
}
