/*
 * Describes a reusable view that holds one list view with accept and cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IGenericListView : IView
    {
        IListView ListView { get; }

        IButton Cancel { get; }

        IButton Accept { get; }
    }
}
