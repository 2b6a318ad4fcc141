/*
 * Describes a product detail screen with name, code, price, wholesale and cost text, an image
 * path, the shown Product and a change price button. ShowStock displays stock as pairs of strings,
 * with a loading indicator, and HideStock removes it. The description can be shown as plain text
 * or HTML, or hidden.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IProductInfoView : IView
    {
        IButton Back { get; }

        ITextBlock ProductName { get; }

        ITextBlock ProductCode { get; }

        ITextBlock Price { get; }

        ITextBlock Wholesale { get; }

        ITextBlock Cost { get; }

        IButton ChangePrice { get; }

        string ImagePath { get; set; }

        Product Product { get; set; }

        IProgressBar StockLoading { get; }

        void HideStock();

        void ShowStock(System.Tuple<string, string>[] stock);

        void ShowDescription(string description);

        void ShowHtmlDescription(string htmlDescription);

        void HideDescription();
    }
}
