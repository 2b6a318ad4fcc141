/*
 * Describes a combined search where each result set through SetResults is a customer and product
 * pair. Events report a selected result, an info request on a result, and closing.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ISearchView : IView
    {
        ITextBox SearchText { get; }
        event EventHandler CloseClicked;
        event Action<Tuple<Customer, Product>> InfoClicked;

        event Action<Tuple<Customer, Product>> ItemSelected;

        void SetResults(Tuple<Customer, Product>[] items);
    }
}
