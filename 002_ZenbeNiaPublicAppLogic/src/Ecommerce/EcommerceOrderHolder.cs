/*
 * Holds one settable EcommerceOrder reference so it can be shared.
 */
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.AppLogic.Ecommerce
{
    public class EcommerceOrderHolder
    {
        public EcommerceOrder Order { get; set; }
    }
}
