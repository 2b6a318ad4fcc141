/*
 * Sends one message over a new TCP connection and returns any failure as an exception instead of
 * throwing it, so a null result means the message was written. The connect attempt races a
 * two-second delay, and whichever finishes first decides whether the write happens.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.RemoteDisplay.Logic.Tcp
{
    public static class TcpClientBase
    {
        public static async Task<Exception> SendMessageToKitchenPrinter(string serverIpAddress, int port, Message message)
        {
            Exception result = null;

            try
            {
                using (var client = new TcpClient())
                {
                    client.ReceiveTimeout = client.SendTimeout = 5000;

                    var timeOutTask = Task.Delay(2000);

                    var connectTask = client.ConnectAsync(serverIpAddress, port);

                    var completedTask = await Task.WhenAny(new Task[] { connectTask, timeOutTask });

                    if (completedTask == timeOutTask)
                    {
                        // Thrown here so the general catch below turns it into the returned
                        // result, and leaving the using block disposes the client.
                        throw new TimeoutException($"Connection timed out. Could not connect to kitchen display at {serverIpAddress}:{port}.");
                    }

                    var networkStream = client.GetStream();

                    byte[] writeBuffer = MessageEncoding.Encode(message.Command, message.Id, message);
                    await networkStream.WriteAsync(writeBuffer, 0, writeBuffer.Length);
                }
            }
            catch (SocketException ex)
            {
                // Both catch blocks store the exception the same way, so nothing propagates to the
                // caller.
                result = ex;
            }
            catch (Exception ex)
            {
                result = ex;
            }

            return result;
        }
    }
}
