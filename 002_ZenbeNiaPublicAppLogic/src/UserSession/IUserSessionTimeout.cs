/*
 * Exposes a single Restart call, so other code can reset a user session timeout without knowing
 * how the timing works.
 */
namespace ZenbeNia.Public.AppLogic.UserSession
{
    public interface IUserSessionTimeout
    {
        void Restart();
    }
}
