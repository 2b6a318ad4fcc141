/*
 * Adds a FinalAmount extension on EcommerceCart that returns the cart's items total plus its
 * shipping total.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic.Ecommerce
{
    public static class Calculators
    {
        public static decimal FinalAmount(this EcommerceCart cart)
        {
            return cart.Items.TotalAmount() + cart.GetShippingTotal();
        }
    }
}
