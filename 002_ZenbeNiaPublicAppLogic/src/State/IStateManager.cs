/*
 * Declares one method, AppWillClose, taking no arguments.
 */
namespace ZenbeNia.Public.AppLogic.State
{
    public interface IStateManager
    {
        void AppWillClose();
    }
}
