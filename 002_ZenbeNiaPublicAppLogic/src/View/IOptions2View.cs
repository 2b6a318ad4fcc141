/*
 * Describes an options picker that renders the Options2GroupViewModel groups passed to ShowItems,
 * with accept and cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IOptions2View : IView
    {
        IButton Accept { get; }
        IButton Cancel { get; }

        void ShowItems(IEnumerable<Options2GroupViewModel> items);
    }
}
