/*
 * Wraps request data in a single Request property, so each request serialises as an object with
 * that one key.
 */
namespace ZenbeNia.Eftpos.Linkly.Model;

public abstract class RequestBase<T>
{
    public T Request { get; set; }
}
