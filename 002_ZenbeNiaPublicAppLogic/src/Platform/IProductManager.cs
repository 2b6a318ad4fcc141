/*
 * Looks up a single Product by its integer id.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public interface IProductManager
    {
        Product GetProduct(int id);
    }
}
