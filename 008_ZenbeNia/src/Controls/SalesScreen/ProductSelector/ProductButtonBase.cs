/*
 * Base for product grid buttons: a product that only subclasses set, a highlight flag, and empty
 * overridable click and price-refresh hooks.
 */
namespace ZenbeNia.Controls.SalesScreen.ProductSelector
{
    using System.Windows.Controls;
    using Legacy.BusinessLogic;

    public class ProductButtonBase: Button
    {
        public Product Product { get;  protected set;}
        public  virtual bool Highlighted { get; set;}

        internal virtual void RaiseClick()
        {
        }

        internal virtual void UpdatePrice()
        {
        }
    }
}
