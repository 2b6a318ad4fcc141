/*
 * Describes the kiosk cart with an item list, a clear button and a close button.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Kiosk
{
    public interface IKioskCartView : IView
    {
        IButton CloseButton { get; }

        IListView Items { get; }

        IButton Clear { get; }
    }
}
