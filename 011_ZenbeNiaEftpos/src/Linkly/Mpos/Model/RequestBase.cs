/*
 * Wraps a request payload under a single Request property for serialization.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public abstract class RequestBase<T>
    {
        public T Request { get; set; }
    }
}
