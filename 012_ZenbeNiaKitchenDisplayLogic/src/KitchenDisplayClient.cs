/*
 * Sends a kitchen display message over TCP to the configured kitchen server port. It blocks the
 * caller until the send completes and returns the resulting exception through an out parameter.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.RemoteDisplay.Logic.Tcp;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.KitchenDisplay.Logic
{
    public static class KitchenDisplayClient
    {
        public static void Print(string serverIpAddress, Message message, out Exception ex)
        {
            // Running the async send through Task.Run puts it on a thread-pool thread, so blocking
            // on Result does not wait on the caller's synchronization context.
            ex = Task.Run(() => SendMessageToKitchenPrinter(serverIpAddress, message)).Result;
        }

        static async Task<Exception> SendMessageToKitchenPrinter(string serverIpAddress, Message message)
        {
            return await TcpClientBase.SendMessageToKitchenPrinter(serverIpAddress, KitchenDisplayConfig.ServerPortNumber, message);
        }
    }
}
