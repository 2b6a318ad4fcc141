/*
 * Adds only an IView-constrained view type parameter to DialogViewBase.
 */
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.Views.Framework
{
    public abstract class DialogViewBase<T> : DialogViewBase where T : IView
    {
    }
}
