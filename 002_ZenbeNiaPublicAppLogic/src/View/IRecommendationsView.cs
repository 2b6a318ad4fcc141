/*
 * Describes a screen that shows an array of recommended product view models, with accept and
 * cancel buttons.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IRecommendationsView : IView
    {
        void ShowRecommendations(RecommendedProductViewModel[] products);
        IButton Accept { get; }
        IButton Cancel { get; }
    }
}
