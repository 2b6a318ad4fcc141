/*
 * Decides whether this point answers its own master calls, and sends calls to another point when
 * it does not. Each call opens a new TCP connection, writes one framed message, reads one reply
 * and closes. The reply's type picks the outcome: Ok returns the reply's JSON body to the caller,
 * a table lock becomes a TableLockedException, and anything else becomes a MasterException. The
 * message type is converted to the MasterX frame type and back by its numeric value, so both enums
 * must give each message the same number.
 */
using System;
using System.Net.Sockets;
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic.Hardware;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using FrameType = RenviLor.MasterX.MasterMessageType;

namespace ZenbeNia.Legacy.BusinessLogic.Master
{
    /// <summary>
    /// Whether this point is its own master (a master, or a point with no master named), and the caches the
    /// master side keeps.
    /// </summary>
    public static class MasterStatus
    {
        /// <summary>
        /// Only a point whose role is Client sends calls to a master; every other role handles them
        /// itself.
        /// </summary>
        public static bool UseLocalMaster => LocalSettings.Values.PointRole != PointRole.Client;

        public static void ClearCaches()
        {
            ZenbeNia.BusinessLogic.Master.TableMaster.ClearCache();
            TakeAway.TakeAwayMaster.ClearCache();
        }
    }

    /// <summary>
    /// A client point's calls to its master (TCP port 1301): one message each way per connection, framed as
    /// the MasterX messages are. A failure is a MasterException that says why.
    /// </summary>
    public static class MasterTcpClient
    {
        /// <summary>
        /// MasterTcpServer listens on this same port, so both sides change together.
        /// </summary>
        public const int Port = 1301;
        /// <summary>
        /// Used as the connect limit and as the stream read and write timeouts, both here and on
        /// the server.
        /// </summary>
        public const int TimeoutMs = 5000;

        /// <summary>
        /// Read by both Send overloads; when it is null or empty, Exchange throws before opening a
        /// socket.
        /// </summary>
        public static string Server { get; set; }

        public static void Send(MasterMessageType type, object data = null) => Exchange(Server, type, data);

        /// <summary>
        /// The Ok reply's body is the JSON the server wrote for its result, so T must match the
        /// type the master's handler returns.
        /// </summary>
        public static T Send<T>(MasterMessageType type, object data = null) => JsonConvert.DeserializeObject<T>(Exchange(Server, type, data));

        /// <summary>Checks that a master answers at the address.</summary>
        public static void Ping(string address) => Exchange(address, MasterMessageType.Ping, null);

        private static string Exchange(string server, MasterMessageType type, object data)
        {
            if (string.IsNullOrEmpty(server))
                throw new MasterException(MasterExceptionError.FailedToConnect, "No master is set");
            using (var client = new TcpClient())
            {
                try
                {
                    // Wait returns false if the connect is still pending after 5 seconds; the
                    // using block then disposes the client.
                    if (!client.ConnectAsync(server, Port).Wait(TimeoutMs))
                        throw new MasterException(MasterExceptionError.ConnectionTimeout, "Timed out connecting to " + server);
                }
                catch (AggregateException ex) when (ex.InnerException is SocketException socketException)
                {
                    // A connect error reaches here wrapped by Wait. Access denied maps to
                    // FirewallBlocked, then Wi-Fi with no connection maps to WifiDisconnected, and
                    // any other socket error maps to FailedToConnect.
                    throw new MasterException(socketException.SocketErrorCode == SocketError.AccessDenied ? MasterExceptionError.FirewallBlocked
                        : Wifi.HasWifiButNoConnection ? MasterExceptionError.WifiDisconnected : MasterExceptionError.FailedToConnect, socketException.Message);
                }
                using (var stream = client.GetStream())
                {
                    stream.ReadTimeout = stream.WriteTimeout = TimeoutMs;
                    RenviLor.MasterX.MasterMessage.SendMessage(stream, (FrameType)(int)type, data);
                    // ReadMessage gives null only when the master closed before sending any header
                    // bytes.
                    var reply = RenviLor.MasterX.MasterMessage.ReadMessage(stream)
                                ?? throw new MasterException(MasterExceptionError.Unknown, "The master closed the connection");
                    switch ((MasterMessageType)(int)reply.Item1)
                    {
                        case MasterMessageType.Ok:
                            return reply.Item2;
                        case MasterMessageType.TableLockedException:
                            // The server sends the locking point's name as data, so the body is a
                            // JSON string.
                            throw new Tables.TableLockedException(JsonConvert.DeserializeObject<string>(reply.Item2));
                        default:
                            // This covers the server's Exception replies, whose body is the JSON
                            // of the error message, and NotSupported replies, whose body is empty.
                            throw new MasterException(MasterExceptionError.Unknown, reply.Item2);
                    }
                }
            }
        }
    }
}
