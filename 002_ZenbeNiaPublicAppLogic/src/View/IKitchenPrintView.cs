/*
 * Describes a kitchen print screen that lists the KitchenPrintItemViewModel items passed to
 * ShowItems, with back, print and delayed print buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IKitchenPrintView : IView
    {
        IButton Back { get; }

        IButton Print { get; }

        IButton PrintDelayed { get; }

        void ShowItems(IEnumerable<KitchenPrintItemViewModel> items);
    }
}
