/*
 * Three roles, Standalone, Server and Client, implicitly numbered 0, 1 and 2.
 */
namespace RenviLor.MasterX
{
    public enum MasterXRole
    {
        Standalone,
        Server,
        Client,
    }
}
