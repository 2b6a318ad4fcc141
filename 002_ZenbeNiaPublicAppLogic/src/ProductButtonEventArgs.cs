/*
 * Declares an empty internal type for product button event data.
 */
namespace ZenbeNia.Public.AppLogic
{
    internal class ProductButtonEventArgs
    {
    }
}
