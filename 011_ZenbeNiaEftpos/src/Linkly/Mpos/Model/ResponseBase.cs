/*
 * Wraps a response payload with the session id and response type alongside it.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public abstract class ResponseBase<T>
    {
        public T Response { get; set; }
        public string SessionId { get; set; }
        public string ResponseType { get; set; }
    }
}
