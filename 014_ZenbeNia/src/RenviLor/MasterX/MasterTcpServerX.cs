/*
 * Runs a TCP server that accepts clients on a fixed port, gives each connection its own background
 * thread, reads one message, sends one reply and closes the connection. Start launches one
 * background listen thread. That thread blocks on accepts and passes each client to ServerThread.
 * Ping is answered here with the machine id, point name and machine name. Other message types go
 * to TableMessageHandlerX.Handle, and a NotSupported reply is sent when it returns false. Failures
 * in the accept loop are logged and raised through MasterError; failures on a connection are only
 * logged.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Helpers;
using ZenbeNia.Public.Model;
using RenviLor.MasterX.Tables;
using PingResponse = ZenbeNia.Public.AppLogic.MasterX.PingResponse;
using Log = ZenbeNia.Legacy.BusinessLogic.Logging.Log;

namespace RenviLor.MasterX
{
    internal class MasterTcpServerX
    {
        public const int Port = 1321;
        public const int TimeoutMs = 3000;

        /// <summary>
        /// Created on the first read of Instance; the private constructor leaves that as the only
        /// way to get one.
        /// </summary>
        private static MasterTcpServerX _instance;

        /// <summary>
        /// Invoked on the listen thread, not on the caller's thread, when the accept loop ends with
        /// an exception.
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
            // Later calls return here, so only one listen thread tries to bind the port.
            if (HasStarted) return;

            Log.Info("Starting X server");

            try
            {
                var mainListenThread = new Thread(ListenThread);
                // A background thread does not keep the process alive at shutdown.
                mainListenThread.IsBackground = true;
                mainListenThread.Name = "Master X Main Listen Thread";
                mainListenThread.Start();

                // Set as soon as the thread starts, even though binding the port happens later on
                // that thread; a bind failure shows up only through MasterError.
                HasStarted = true;
                Log.Info("Started X server");
            }
            catch (Exception ex)
            {
                Log.Exception("Error starting server", ex);
            }
        }

        private void ListenThread()
        {
            TcpListener listener = null;

            try
            {
                // Binds every local interface on port 1321.
                listener = new TcpListener(IPAddress.Any, Port);
                listener.Start();

                while (true)
                {
                    Log.Info("Waiting for a connection x");
                    // Blocks until a client connects; the loop ends only through an exception.
                    var client = listener.AcceptTcpClient();

                    var serverThread = new Thread(ServerThread);
                    serverThread.IsBackground = true;
                    serverThread.Name = "Master Receive Thread";

                    // The client is handed to the new thread, which closes it when done.
                    serverThread.Start(client);
                }
            }
            catch (SocketException ex)
            {
                Log.Exception("Socket exception", ex);
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();

                MasterError?.Invoke(ex);
            }
            catch (Exception ex)
            {
                Log.Exception("Exception", ex);
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();

                MasterError?.Invoke(ex);
            }
            finally
            {
                listener.Stop();
            }

            Console.Read();
        }

        private void ServerThread(object state)
        {
            Log.Info($"New Connection");

            TcpClient tcpClient = (TcpClient)state;

            try
            {
                using (var stream = tcpClient.GetStream())
                {
                    // With a 3000 ms timeout, a client that stays silent makes the read or write
                    // throw instead of holding the thread indefinitely.
                    stream.ReadTimeout = TimeoutMs;
                    stream.WriteTimeout = TimeoutMs;

                    var data = MasterMessage.ReadMessage(stream);

                    // Turning an empty read into an exception sends it to the catch below, so it
                    // is logged and the client is closed.
                    if (data == null)
                    {
                        throw new Exception("Client didn't send anything");
                    }

                    switch (data.Item1)
                    {
                        case MasterMessageType.Ping:
                            MasterMessage.SendMessage(stream, MasterMessageType.Ok,
                                new PingResponse()
                                {
                                    PointInfo = new PointInfo() { Id = MachineId.Get(), Name = LocalSettings.Values.PointName },
                                    MachineName = Environment.MachineName
                                });

                            break;
                        default:
                            MasterMessageType type;
                            object responseMessage;

                            // When Handle returns true, it has set both the reply type and the
                            // reply body.
                            if (TableMessageHandlerX.Handle(data, out type, out responseMessage))
                            {
                                MasterMessage.SendMessage(stream, type, responseMessage);
                            }
                            else
                            {
                                MasterMessage.SendMessage(stream, MasterMessageType.NotSupported, "This message is not supported");
                            }

                            break;
                    }


                    tcpClient.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Exception("Connection thread exception", ex);
                if (System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();
            }
            finally
            {
                // Also runs after an exception, so the client is always released; closing a second
                // time after the Close in the try block has no further effect.
                tcpClient.Close();

                Log.Info("Connection closed");
            }
        }
    }
}
