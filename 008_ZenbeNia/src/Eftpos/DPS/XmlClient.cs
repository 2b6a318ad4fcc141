/*
 * Keeps a TCP connection to a configured host and port, sends text commands in the chosen
 * encoding, and raises each piece of received text that ends in a closing Message tag as an event.
 * Start begins an asynchronous connect; ConnectCallback marks the client connected, raises
 * Connected and starts a receive loop whose callback re-arms itself after every read. Received
 * text is collected in a ReceiveState and passed to FireXmlMessageReceivedEvent, which raises the
 * complete messages and returns the unfinished tail for the next read. A closed connection or
 * socket error closes the socket, raises Disconnected if it had been connected, and reconnects
 * while the client is still started. Most failures are logged and passed to the Error event rather
 * than thrown; unexpected exceptions in the socket callbacks are rethrown after being reported.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;

using System.Threading;

using System.Net;
using System.Net.Sockets;

using ZenbeNia.Legacy.BusinessLogic.Logging;


namespace ZenbeNia.Eftpos.DPS
{
    internal class XmlClient
    {
        /// <summary>
        /// The one socket that OpenConnection, CloseConnection and SendCommand share; the callbacks
        /// use the socket passed in their async state instead.
        /// </summary>
        private Socket socket;

        /// <summary>
        /// True between Start and Stop; the callbacks read it to decide whether to reconnect after
        /// a failure or a closed connection.
        /// </summary>
        private bool isStarted;
        /// <summary>
        /// Set by ConnectCallback once the connect completes and cleared by CloseConnection;
        /// SendCommand sends nothing while it is false.
        /// </summary>
        private bool isConnected;

        private Encoding encoding;

	    private string serverIP = string.Empty;
		private int serverPort;

        private const int DefaultRetryMilliSeconds = 1000;

        //
        // Private class
        //
        private class ReceiveState
        {
            /// <summary>
            /// Reused for every read, so at most 1024 bytes arrive per callback.
            /// </summary>
            public byte[] RxBuffer;
            public Socket Socket;
            /// <summary>
            /// Text carried between reads that has not yet formed a complete message; null when
            /// nothing is pending.
            /// </summary>
            public StringBuilder MessageBuilder;

            public ReceiveState()
            {
                RxBuffer = new byte[1024];
                Socket = null;
                MessageBuilder = null;
            }
        }

        public delegate void XmlMessageReceivedEventHandler(object sender, XmlMessageReceivedEventArgs args);

        //
        // Public methods
        //
        #region Public methods
        public XmlClient()
            : this(Encoding.ASCII)
        {

        }

        /// <summary>
        /// The parameterless constructor passes ASCII; this one encoding both encodes sends and
        /// decodes reads.
        /// </summary>
        public XmlClient(Encoding encoding)
        {
            this.encoding = encoding;
        }

        ~XmlClient()
        {
            if (isStarted)
            {
                Stop();
            }
        }
        #endregion Public methods


        //
        // XmlMessageReceived event
        //
        public event XmlMessageReceivedEventHandler XmlMessageReceived;
        /// <summary>
        /// Returns what is left for the next read. Example: for
        /// "&lt;Message&gt;a&lt;/Message&gt;&lt;Mess" it raises "&lt;Message&gt;a&lt;/Message&gt;"
        /// and returns a builder holding "&lt;Mess"; if the next read brings
        /// "age&gt;b&lt;/Message&gt;", the joined text raises "&lt;Message&gt;b&lt;/Message&gt;".
        /// </summary>
        private StringBuilder FireXmlMessageReceivedEvent(string xmlMessage)
        {
            // With no subscriber the complete messages are dropped, but the unfinished tail is
            // still returned.
            if (XmlMessageReceived != null)
            {
                // One received block can hold several messages, so each is raised as its own
                // event; text after the last closing Message tag is not raised but returned, so
                // the next read can complete it.
                foreach(var message in XmlMessageSplitter.Split(xmlMessage))
                {
                    // A throwing handler is logged and reported through Error, and the remaining
                    // messages are still raised.
                    try
                    {
                        XmlMessageReceived(this, new XmlMessageReceivedEventArgs(message));
                    }
                    catch (Exception ex)
                    {
                        // Write to the logs too
                        Log.Exception(nameof(FireXmlMessageReceivedEvent), ex);
						Error?.Invoke(ex);
					}
				}
            }

            // With no closing tag at all the whole text is kept; a tail of only whitespace gives
            // null, so the next read starts from empty.
            var end = xmlMessage.LastIndexOf("</Message>", StringComparison.Ordinal);
            var tail = end < 0 ? xmlMessage : xmlMessage.Substring(end + "</Message>".Length);
            return string.IsNullOrWhiteSpace(tail) ? null : new StringBuilder(tail);
        }

        //
        // Connected event
        //
        public event EventHandler Connected;
        private void FireConnectedEvent()
        {
            if (Connected != null)
            {
                try
                {
                    Connected(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    // A throwing Connected handler is only traced, so ConnectCallback still goes
                    // on to start the receive loop.
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        //
        // Disconnected event
        //
        public event EventHandler Disconnected;
        private void FireDisconnectedEvent()
        {
            if (Disconnected != null)
            {
                // Exceptions from Disconnected handlers are swallowed so that closing and
                // reconnecting carry on.
                try
                {
                    Disconnected(this, new EventArgs());
                }
                catch
                {
                }
            }
        }

        //
        // Public properties
        //
        #region Public properties
        public Encoding Encoding
        {
            get { return encoding; }
        }

        public bool IsConnected
        {
            get { return isConnected; }
        }

		public string ServerIP
		{
			get { return serverIP; }
			set { serverIP = value; }
		}

		public int ServerPort
		{
			get { return serverPort; }
			set { serverPort = value; }
		}
		#endregion Public properties

		//
		// Errors
		//
		public event Action<Exception> Error;

		//
		// Public interface
		//
		#region Public interface
		public void Start() 
		{ 
			// Calling Start again while started does nothing; isStarted is set even if the connect
			// could not be begun, because OpenConnection reports that through Error instead of
			// throwing.
			if (!isStarted)
			{
				OpenConnection();
				isStarted = true;
			}
		}

        public void Stop()
        {
            // Clearing isStarted keeps the callbacks from reconnecting after this close.
            if (isStarted)
            {
                CloseConnection();
                isStarted = false;
            }
        }

        /// <summary>
        /// Sends synchronously on the shared socket; when the client is stopped, not yet connected,
        /// or the command is null or empty, nothing is sent and no error is raised.
        /// </summary>
        public void SendCommand(string command)
        {
            if (!isStarted)
                return;

            if (!isConnected)
                return;

            if (command == null || command.Length == 0)
                return;

            try
            {
                byte[] data = encoding.GetBytes(command);
                socket.Send(data);
            }
            catch (Exception ex)
			{
				// Write to the logs too
				Log.Exception("Windcave Send Command", ex);
				Error?.Invoke(ex);
			}
        }
        #endregion Public interface

        //
        // Private support methods
        //
        #region Private methods
        public static IPEndPoint GetIPEndPointFromHostName(string hostName, int port)
        {
            // The host is resolved again on every connect attempt, including retries.
            var addresses = Dns.GetHostAddresses(hostName);
            if (addresses.Length == 0)
            {
                throw new ArgumentException("Unable to retrieve address from specified host name.", "hostName");
            }

            // Only an IPv4 address will do because the socket is created for InterNetwork; a host
            // with only IPv6 addresses throws here.
            var ipAddress = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            if (ipAddress == null)
                throw new Exception("Cannot resolve IPv4 address");

            return new IPEndPoint(ipAddress, port);
        }

        private void OpenConnection()
        {
            if (!isConnected)
            {
                // A new socket is made for each open, since CloseConnection closes and drops the
                // previous one.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                try
                {
					// Returns at once and the outcome arrives in ConnectCallback; if the host
					// cannot be resolved, the failure goes to Error and the new socket stays
					// unconnected until CloseConnection closes it.
					socket.BeginConnect(GetIPEndPointFromHostName(serverIP, serverPort), new AsyncCallback(ConnectCallback), socket);
				}
				catch (Exception ex)
				{
					// Write to the logs too
					Log.Exception("Windcave OpenConnection Exception", ex);
					Error?.Invoke(ex);
				}
			}
        }

        private void CloseConnection()
        {
            // When never connected, any pending connect socket is closed and no Disconnected event is raised.
            if (isConnected)
            {
                socket.Close();
                socket = null;
                isConnected = false;

                // Raised after the state is cleared, so handlers already see IsConnected as false.
                FireDisconnectedEvent();
            }
            else if (socket != null)
            {
                socket.Close();
                socket = null;
            }
        }
        #endregion Private methods

        //
        // Private socket event handlers
        //
        #region Private socket event handlers

        private void ConnectCallback(IAsyncResult ar)
        {
            // Taken from the async state, not the field, so this attempt keeps working on the
            // socket it began with.
            Socket socket = (Socket)ar.AsyncState;

            try
            {
                socket.EndConnect(ar);
                isConnected = true;

                FireConnectedEvent();

                // Each connection gets a fresh ReceiveState, so no pending text from an earlier
                // connection carries over.
                ReceiveState rxState = new ReceiveState();
                rxState.Socket = socket;

                rxState.Socket.BeginReceive(rxState.RxBuffer, 0, rxState.RxBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveXmlMessageCallback), rxState);
            }
            catch (SocketException sex)
            {
                // Retry in one second.
                Thread.Sleep(DefaultRetryMilliSeconds);

                Log.Exception("Windcave ConnectCallback Socket Exception", sex);
				Error?.Invoke(sex);

				// After Stop the retry is skipped; the failure has still been reported.
				if (!isStarted)
				{
					return;
				}

				try
                {
                    // Retries on the same socket with a freshly resolved endpoint, and the result
                    // comes back to this callback, so failures keep retrying about once a second
                    // while started.
                    socket.BeginConnect(GetIPEndPointFromHostName(serverIP, serverPort), new AsyncCallback(ConnectCallback), socket);
                }
                catch (Exception ex2)
                {
                    Log.Debug("CRITITCAL Windcave ConnectCallback Reconnect Exception2", ex2);
					Error?.Invoke(ex2);
				}
            }
            catch (ObjectDisposedException odex)
            {
                Log.Debug("Windcave ConnectCallback ObjectDisposedException");
				Error?.Invoke(odex);
            }
            catch (Exception ex)
			{
				Log.Debug("Windcave ConnectCallback Exception", ex);
				Error?.Invoke(ex);
				// Any other failure is reported and then rethrown on the callback thread.
				throw;
			}
        }

        private void ReceiveXmlMessageCallback(IAsyncResult ar)
        {
            ReceiveState rxState = (ReceiveState)ar.AsyncState;

            try
            {
                int bytesReceived = rxState.Socket.EndReceive(ar);
                // Zero bytes means the peer closed the connection: the socket is closed,
                // Disconnected raised, and a new connect begun while started; this receive loop
                // ends, and a successful reconnect starts a new one.
                if (bytesReceived == 0)
                {
                    CloseConnection();
                    if (isStarted)
                    {
                        OpenConnection();
                    }
                    return;
                }

                // A read shorter than the 1024-byte buffer is taken as the end of the data, so
                // the complete messages in the pending text are raised.
                if (bytesReceived < rxState.RxBuffer.Length)
                {
                    if (rxState.MessageBuilder == null)
                    {
                        // Reassigning keeps only the unfinished tail, or null, for the next read.
                        rxState.MessageBuilder = FireXmlMessageReceivedEvent(encoding.GetString(rxState.RxBuffer, 0, bytesReceived));
                    }
                    else
                    {
                        rxState.MessageBuilder.Append(encoding.GetString(rxState.RxBuffer, 0, bytesReceived));
                        rxState.MessageBuilder = FireXmlMessageReceivedEvent(rxState.MessageBuilder.ToString());
                    }
                }
                else
                {
                    // A full buffer may mean more data follows, so the text is collected and
                    // raised only when no bytes are waiting. Example: 1500 bytes arriving together
                    // give a 1024-byte read with 476 available, so it waits; the 476-byte read is
                    // shorter than the buffer and raises the joined text.
                    if (rxState.MessageBuilder == null)
                    {
                        rxState.MessageBuilder = new StringBuilder();
                    }

                    rxState.MessageBuilder.Append(encoding.GetString(rxState.RxBuffer, 0, bytesReceived));
                    if (rxState.Socket.Available == 0)
                    {
                        rxState.MessageBuilder = FireXmlMessageReceivedEvent(rxState.MessageBuilder.ToString());
                    }
                }

                // Re-arms the loop with the same state, so any carried text joins the next read.
                rxState.Socket.BeginReceive(rxState.RxBuffer, 0, rxState.RxBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveXmlMessageCallback), rxState);
            }
            catch (SocketException sex)
            {
                Log.Debug("Windcave ReceiveXmlMessageCallback SocketException", sex);
				Error?.Invoke(sex);

				// A receive error is handled like a closed connection: close, raise Disconnected,
				// and reconnect while started.
				CloseConnection();
                if (isStarted)
                {
                    OpenConnection();
                }
            }
            catch (ObjectDisposedException odex)
            {
                Log.Debug("Windcave ReceiveXmlMessageCallback ObjectDisposedException");
				Error?.Invoke(odex);
            }
            catch (Exception ex)
			{
				Log.Debug("Windcave ReceiveXmlMessageCallback Exception", ex);
				Error?.Invoke(ex);
				throw;
			}
        }
        #endregion Private socket event handlers
    }
}
