/*
 * What a navigation item points at (page, product, category or URL), numbered 0 to 3.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public enum NavigationItemIdTypes
    {
        Page = 0, Product = 1, Category = 2, Url = 3, 
    }
}
