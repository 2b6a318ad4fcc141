/*
 * Fetches order numbers straight from the local OrderNumberMaster when local data is in use;
 * otherwise it sends the matching message to the master over TCP.
 */
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.MasterX.OrderNumber
{
    internal class OrderNumberClient
    {
        internal static async Task<byte> NextOrderNumber()
        {
            if (MasterManagerX.UseLocalData)
            {
                return OrderNumberMaster.Instance.NextOrderNumber();
            }
            return await MasterTcpClientX.SendAsync<byte>(MasterMessageType.NextOrderNumber);
        }

        internal static async Task<int> CurrentOrderNumber()
        {
            if (MasterManagerX.UseLocalData)
            {
                return OrderNumberMaster.Instance.GetCurrentOrderNumber();
            }
            // The master replies with a byte, which widens to the int result.
            return await MasterTcpClientX.SendAsync<byte>(MasterMessageType.CurrentOrderNumber);
        }
    }
}
