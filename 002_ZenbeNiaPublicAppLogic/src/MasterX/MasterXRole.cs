/*
 * Device role; Standalone is 0, so an unset value reads as Standalone.
 */
namespace ZenbeNia.Public.AppLogic.MasterX
{
    public enum MasterXRole
    {
        Standalone,
        Server,
        Client
    }
}
