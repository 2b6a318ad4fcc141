/*
 * Chooses this point's network role from LocalSettings.PointRole. A master starts both TCP
 * servers, a client only records the master address, and any other role does nothing.
 */
namespace ZenbeNia.Legacy.BusinessLogic
{
    using RenviLor.MasterX;
    using ZenbeNia.Legacy.BusinessLogic.Master;
    using ZenbeNia.Legacy.BusinessLogic.Settings;

    public static class MasterConfiguration
    {
        public static void Load()
        {
            if (LocalSettings.Values.PointRole == PointRole.Master)
            {
                MasterTcpServer.Start();
                MasterTcpServerX.Instance.Start();
            }
            else if (LocalSettings.Values.PointRole == PointRole.Client)
            {
                MasterTcpClient.Server = LocalSettings.Values.MasterAddress;
            }
        }
    }
}
