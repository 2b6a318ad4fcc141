/*
 * View contract whose only member displays an array of products.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View {
    public interface IProductsView : IView {
        void ShowProducts(Product[] products);
    }
}
