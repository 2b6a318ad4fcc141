/*
 * Declares two single-method contracts: one to initialize an object, one to make it forget.
 */
namespace ZenbeNia.Public.AppLogic
{
    public interface IInitializable
    {
        void Initialize();
    }

    public interface IForgets
    {
        void Forget();
    }
}
