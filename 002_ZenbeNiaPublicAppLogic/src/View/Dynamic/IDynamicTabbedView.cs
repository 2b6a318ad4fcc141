/*
 * Describes a view built at run time from tabs, either control tabs or list view tabs, each added
 * with a label and an icon, plus fixed Accept, Cancel and Sort buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.View.Dynamic
{
    public interface IDynamicTabbedView : IView
    {
        IDynamicTab AddTab(string label, ButtonIcon icon);
        IDynamicListViewTab AddListViewTab(string label, ButtonIcon icon);

        IButton Accept { get; }
        IButton Cancel { get; }
        IButton Sort { get; }
    }
}
