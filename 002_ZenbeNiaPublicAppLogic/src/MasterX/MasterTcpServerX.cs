/*
 * Listens on every local interface at Port and serves each accepted connection on its own
 * background thread. A connection carries one framed request. A Ping is answered here with this
 * till's point info and machine name. Any other type is offered in turn to the table, take-away
 * and order number handlers. HasStarted guards Start and is reset when the listen loop ends, so a
 * later Start opens a new listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.MasterX.OrderNumber;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.MasterX.TakeAway;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.MasterX
{
    /// <summary>
    /// The master till's server: shares tables, take-aways and order numbers with the other tills.
    /// One message and one reply per connection.
    /// </summary>
    internal class MasterTcpServerX
    {
        public const int Port = 1321;
        /// <summary>
        /// Shared with the client for connecting, reading and writing; the unit is milliseconds.
        /// </summary>
        public const int TimeoutMs = 3000;

        private static readonly ILogger Log = LogManager.Get(typeof(MasterTcpServerX));
        private static MasterTcpServerX _instance;

        /// <summary>
        /// Raised on the listening thread with the exception that ended the accept loop.
        /// </summary>
        public event Action<Exception> MasterError;

        public bool HasStarted { get; private set; }

        public static MasterTcpServerX Instance
        {
            get { return _instance ?? (_instance = new MasterTcpServerX()); }
        }

        private MasterTcpServerX()
        {
        }

        public void Start()
        {
            // A second Start while the listener is running does nothing, so the port is bound only
            // once.
            if (HasStarted) return;

            Log.Info("Starting X server");

            try
            {
                var listener = new TcpListener(IPAddress.Any, Port);
                listener.Start();

                var mainListenThread = new Thread(ListenThread);
                mainListenThread.IsBackground = true;
                mainListenThread.Name = "Master X Main Listen Thread";
                mainListenThread.Start(listener);

                // Set only after the listener and its thread have started; if binding fails, the
                // exception is logged, HasStarted stays false and a later Start tries again.
                HasStarted = true;
                Log.Info("Started X server");
            }
            catch (Exception ex)
            {
                Log.Exception("Error starting server", ex);
            }
        }

        private void ListenThread(object state)
        {
            var listener = (TcpListener)state;

            try
            {
                while (true)
                {
                    Log.Info("Waiting for a connection x");
                    // Blocks until a client connects; each client is handed to its own thread at
                    // once, so a slow exchange doesn't hold up the next accept.
                    var client = listener.AcceptTcpClient();

                    var serverThread = new Thread(ServerThread);
                    serverThread.IsBackground = true;
                    serverThread.Name = "Master Receive Thread";

                    serverThread.Start(client);
                }
            }
            catch (Exception ex)
            {
                Log.Exception("Exception", ex);

                MasterError?.Invoke(ex);
            }
            finally
            {
                listener.Stop();
                // Cleared after the listener stops, so the next Start binds the port again.
                HasStarted = false;
            }
        }

        private void ServerThread(object state)
        {
            Log.Info($"New Connection");

            TcpClient tcpClient = (TcpClient)state;

            try
            {
                using (var stream = tcpClient.GetStream())
                {
                    stream.ReadTimeout = TimeoutMs;
                    stream.WriteTimeout = TimeoutMs;

                    var data = MasterMessage.ReadMessage(stream);

                    if (data == null)
                    {
                        // A connection that closes before sending any bytes ends here; the outer
                        // catch logs it and the finally closes the client.
                        throw new Exception("Client didn't send anything");
                    }

                    MasterMessageType type;
                    object responseMessage;

                    try
                    {
                        // Ping needs no handler. Each handler returns true when it took the
                        // message and then sets type and responseMessage, and the chain stops at
                        // the first handler that does.
                        if (data.Item1 == MasterMessageType.Ping)
                        {
                            type = MasterMessageType.Ok;
                            responseMessage = new PingResponse
                            {
                                PointInfo = IoC.Resolve<ISystemSettings>().GetPointInfo(),
                                MachineName = Environment.MachineName
                            };
                        }
                        else if (!TableMessageHandlerX.Handle(data, out type, out responseMessage)
                            && !TakeAwayMessageHandler.Handle(data, out type, out responseMessage)
                            && !OrderNumberMessageHandler.Handle(data, out type, out responseMessage))
                        {
                            type = MasterMessageType.NotSupported;
                            responseMessage = "This message is not supported";
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Exception("Message handler exception", ex);
                        type = MasterMessageType.Exception;
                        // A failing handler still gets a reply, an Exception message whose body is
                        // the error text, so the client sees the error instead of timing out.
                        responseMessage = ex.Message;
                    }

                    MasterMessage.SendMessage(stream, type, responseMessage);
                }
            }
            catch (Exception ex)
            {
                Log.Exception("Connection thread exception", ex);
            }
            finally
            {
                // Runs on every path, including a failed read or send, so each connection is
                // closed after its single reply.
                tcpClient.Close();

                Log.Info("Connection closed");
            }
        }
    }
}
