/*
 * Runs one request against a master till on a thread-pool thread: it connects to the shared port,
 * writes a single framed message, reads a single framed reply and turns it into a typed result or
 * an exception. Each call opens and closes its own connection, which matches the server's one
 * message per connection.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.MasterX.Tables;

namespace ZenbeNia.Public.AppLogic.MasterX
{
    /// <summary>
    /// Sends one message to the master till at MasterManagerX.ServerAddress and reads its reply.
    /// </summary>
    internal static class MasterTcpClientX
    {
        /// <summary>
        /// The address is read from settings when the task runs, so a changed ServerAddress applies
        /// to the next request.
        /// </summary>
        internal static Task<T> SendAsync<T>(MasterMessageType type, object data = null)
        {
            return Task.Run(() => Send<T>(MasterManagerX.ServerAddress, type, data));
        }

        internal static Task SendAsync(MasterMessageType type, object data = null)
        {
            // Callers that want no result still get an exception for an error reply, because the
            // reply is checked in Send.
            return SendAsync<object>(type, data);
        }

        internal static Task<PingResponse> Ping(string address)
        {
            return Task.Run(() => Send<PingResponse>(address, MasterMessageType.Ping, null));
        }

        private static T Send<T>(string address, MasterMessageType type, object data)
        {
            using (var client = new TcpClient())
            {
                // Waits up to TimeoutMs, which is 3000 ms, for the connection; after a time-out
                // the using block disposes the TcpClient.
                if (!client.ConnectAsync(address, MasterTcpServerX.Port).Wait(MasterTcpServerX.TimeoutMs))
                {
                    throw new TimeoutException($"Timed out connecting to master {address}");
                }

                using (var stream = client.GetStream())
                {
                    stream.ReadTimeout = MasterTcpServerX.TimeoutMs;
                    stream.WriteTimeout = MasterTcpServerX.TimeoutMs;

                    MasterMessage.SendMessage(stream, type, data);
                    var response = MasterMessage.ReadMessage(stream) ?? throw new Exception("Master didn't reply");

                    switch (response.Item1)
                    {
                        case MasterMessageType.Ok:
                            // The server sends an empty body for null data, so an Ok reply with no
                            // body yields default(T), which is null for reference types.
                            return string.IsNullOrEmpty(response.Item2) ? default(T) : JsonConvert.DeserializeObject<T>(response.Item2);
                        case MasterMessageType.TableLockedException:
                            throw new TableLockedExceptionX(response);
                        default:
                            // Error replies such as Exception or NotSupported carry their text as
                            // a JSON string, which becomes this exception's message.
                            throw new Exception(JsonConvert.DeserializeObject<string>(response.Item2));
                    }
                }
            }
        }
    }
}
