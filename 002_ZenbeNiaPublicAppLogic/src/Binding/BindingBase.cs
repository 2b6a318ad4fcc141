/*
 * Holds the fixed target and source pair of a binding; each subclass supplies UnBind to detach
 * from its source.
 */
namespace ZenbeNia.Public.AppLogic.Binding
{
    public abstract class BindingBase<TSource, TTarget>
    {
        public TTarget Target { get; }
        public TSource Source { get; }
        
        public abstract void UnBind();

        protected BindingBase(TTarget target, TSource source)
        {
            Target = target;
            Source = source;
        }
    }
}
