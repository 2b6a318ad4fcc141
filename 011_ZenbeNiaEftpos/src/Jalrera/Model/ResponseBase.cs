/*
 * Envelope pairing a typed response body with its session id and response type.
 */
namespace ZenbeNia.Eftpos.Jalrera.Model
{
    public abstract class ResponseBase<T>
    {
        public T Response { get; set; }
        public string SessionId { get; set; }
        public string ResponseType { get; set; }
    }
}
