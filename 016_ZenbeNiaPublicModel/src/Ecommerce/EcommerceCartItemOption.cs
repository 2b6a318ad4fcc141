/*
 * Links a cart item, by its long id, to one product option id.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class EcommerceCartItemOption
    {
        public long EcommerceCartItemId { get; set; }
        public int ProductOptionId { get; set; }
    }
}
