/*
 * Runs one terminal session over TCP. Start launches a background read task that connects and then
 * either sends the first command through a subclass hook or, after a reconnect, resumes status
 * polling. The task keeps reading until the connection closes or a newer session begins. Incoming
 * bytes are gathered and split into framed messages, and result replies for this transaction are
 * sorted into cancel, progress, error or subclass handling. A timer polls for the result, and
 * socket failures lead to one reconnect and then to OnReconnectError. The _closed flag, the
 * session counter and the timer are shared by the read task, the timer thread and the prompt
 * callbacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Eftpos.Verifone.Messages;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public abstract class Transaction
    {
        #region Events

        /// <summary>
        /// Raised with each progress text that does not trigger the processing timeout, including
        /// CONNECTING and RECONNECTING from Start.
        /// </summary>
        public event Action<string> StatusUpdated;
        public event Action<string> Error;
        public event Action Cancelled;
        /// <summary>
        /// Each prompt's button callbacks decide the outcome and then close the session or
        /// reconnect.
        /// </summary>
        public event Action<PromptParameters> Prompt;
        #endregion

        #region Properties
        public int TransactionId { get; }
        /// <summary>
        /// Time of the first processing status in the current unbroken run of them; null when the
        /// latest status was something else.
        /// </summary>
        public DateTime? LastProcessing { get; private set; }

        /// <summary>
        /// Cleared by the first SendCancel, so at most one cancel request is sent unless a subclass
        /// sets it back.
        /// </summary>
        public bool CanCancel { get; protected set; } = true;
        #endregion

        #region Constructors
        protected Transaction(string server, int port, int transactionId, bool supportsExtras)
        {
            _server = server;
            _port = port;
            _supportsExtras = supportsExtras;
            TransactionId = transactionId;
        }

        protected Transaction(string server, int port, int transactionId, int total, bool supportsExtras) : this(server, port, transactionId, supportsExtras)
        {
            // Only this overload sets Total; with the other it stays null, and callers read it
            // through GetValueOrDefault, which gives 0.
            Total = total;
        }
        #endregion

        #region Start

        public int? Total { get; private set; }

        public virtual void Start()
        {
            // After Abort this returns at once, so a RETRY or a reconnect cannot revive an aborted
            // transaction.
            if (_aborted)
            {
                return;
            }

            OnStatusMessage(_isReconnect ? "RECONNECTING" : "CONNECTING");

            // Connecting and reading run on a thread-pool task, so Start returns before any
            // connection exists.
            Task.Run(() =>
            {
                MessageReadTask();
            });
        }

        private void MessageReadTask()
        {
            try
            {
                // Each task takes a new session number. A task started by Reconnect raises it, and
                // that makes the older loop exit even though the new Connect sets _closed back to
                // false.
                var sessionId = Interlocked.Increment(ref _sessionId);
                if (!Connect())
                {
                    return;
                }

                if (_isReconnect)
                {
                    // After a reconnect the first command is not sent again; polling starts with
                    // no delay to pick up the result.
                    StartRequestNextStatusTimer(0);
                }
                else
                {
                    OnFirstConnect();
                }

                do
                {
                    // Read blocks for up to the 5000 ms receive timeout; a timeout surfaces as an
                    // IOException and takes the reconnect path in Receive.
                    Receive();
                    Thread.Sleep(1);
                } while (!_closed && sessionId == Volatile.Read(ref _sessionId));
            }
            catch (Exception e)
            {
                _log.Exception("VX Message thread exception", e);
                // The failure is reported once: as an error on a first connection, and through
                // OnReconnectError on a reconnect, as a failed reconnect is.
                if (!_isReconnect)
                {
                    OnError(e.Message);
                }
                else
                {
                    OnReconnectError();
                }
                StopRequestNextStatusTimer();
                CloseConnection();
            }
        }

        #endregion

        #region Helpers

        protected virtual void OnCancelledMessage()
        {
            // Called from ParseBuffer for a TransactionCancelled result. ParseBuffer closes again
            // afterwards, and that second call only stops the timer because _closed is already
            // set.
            _log.Debug("OnCancelled");
            Cancelled?.Invoke();
            CloseConnection();
        }

        protected virtual void OnError(string message)
        {
            // Only raises Error and does not close; callers close the connection where needed.
            _log.Debug("OnError " + message);
            Error?.Invoke(message);
        }

        protected void Abort()
        {
            // Marks the transaction so that any later Start, such as a RETRY from a prompt, does
            // nothing, and then closes it.
            _aborted = true;
            CloseConnection();
        }
        protected virtual void CloseConnection()
        {
            // Repeat calls only stop the timer. _closed is set before taking the lock, so Send,
            // Receive and the timer stop using the connection at once; the client is then closed
            // and released under _clientSyncObj.
            _log.Debug("CloseConnection");
            StopRequestNextStatusTimer();

            if (_closed)
            {
                return;
            }

            // Close
            _closed = true;

            lock (_clientSyncObj)
            {
                if (_client == null)
                {
                    return;
                }

                _client.Close();
                _client = null;
            }
        }
        #endregion

        #region Write

        public void Send(VXLinkMessage message)
        {
            // Messages are dropped without notice once the connection is closed.
            if (_closed)
            {
                return;
            }

            var content = message.ToRaw().ToBytes();
            _log.Debug("VX WRITE: " + ByteHelpers.ByteArrayToString(content));

            try
            {
                // Send is called from the read task, the timer thread and prompt callbacks, so
                // writes are serialised to keep frames from interleaving.
                lock (_writeSyncObj)
                {
                    _stream.Write(content, 0, content.Length);
                }
            }
            catch (SocketException e)
            {
                _log.Exception("Receive socket exception", e);
                // A write failure takes the same path as a broken read: a reconnect, or
                // OnReconnectError if already reconnecting.
                HandleSocketException();
            }
            catch (IOException e)
            {
                _log.Exception("Receive IOException", e);
                HandleSocketException();
            }
            catch (Exception ex)
            {
                _log.Exception("VX Message send exception", ex);
                // Any other failure ends the transaction with an error.
                End(ex);
            }
        }
        #endregion

        #region Helpers

        private void End(Exception ex)
        {
            OnError("ERROR: " + ex.Message);
            CloseConnection();
        }
        #endregion

        #region Read

        private void Receive()
        {
            if (_closed)
            {
                return;
            }

            // A fresh 2000-byte array is used for each read, and only the bytes actually read are
            // appended to _buffer, where a partial message waits for the rest.
            byte[] responseDataBuffer = new byte[BufferSize];

            try
            {
                var read = _stream.Read(responseDataBuffer, 0, BufferSize);
                if (read > 0)
                {
                    _buffer.AddRange(responseDataBuffer.Take(read));
                }
                else
                {
                    // Zero bytes read means the terminal closed the connection, which is handled
                    // like a socket error.
                    HandleSocketException();
                    return;
                }

                // One read can hold several messages, so parsing repeats until no whole message
                // remains or a handler closes the connection.
                while (ParseBuffer() && !_closed)
                {
                }
            }
            catch (ObjectDisposedException)
            {
                // CloseConnection on another thread disposes the stream under a blocked Read; this
                // only marks the session closed so the loop ends, with no reconnect.
                _log.Debug("Receive ObjectDisposedException");
                _closed = true;
            }
            catch (SocketException e)
            {
                _log.Exception("Receive socket exception", e);
                HandleSocketException();
            }
            catch (IOException e)
            {
                _log.Exception("Receive IOException", e);
                HandleSocketException();
            }
        }

        private void HandleSocketException()
        {
            // The first failure in a session that is not a reconnect triggers Reconnect. Once
            // reconnecting, a further failure closes the session and calls OnReconnectError.
            if (_isReconnect)
            {
                CloseConnection();
                OnReconnectError();
            }
            else
            {
                Reconnect();
            }
        }

        protected void Reconnect()
        {
            // The flag is set before Start so that Start shows RECONNECTING and the first command
            // is skipped. Closing stops the timer and ends the old loop, and clearing the buffer
            // keeps partial bytes from the old stream out of the new one.
            _isReconnect = true;
            CloseConnection();
            _buffer.Clear();
            Start();
        }

        private bool ParseBuffer()
        {
            // Ensure the entire message header has been received
            if (_buffer.Count < MessageHeaderLength)
            {
                // Returns true when a message was consumed and false when more bytes are needed. A
                // frame is a 2-byte identifier, a 2-byte payload size, then the payload.
                return false;
            }

            // Example: a header giving a size of 10 needs 14 bytes. With 13 buffered this returns
            // false and waits; with 20 it handles the first 14 and leaves 6 for the next pass.
            var buffer = new ByteArray(_buffer.ToArray());

            // Get payload size
            var payload_size = VXLinkMessage.GetPayloadSize(buffer);

            // Ensure the complete message has been received
            if (payload_size + MessageHeaderLength > buffer.Count)
            {
                return false;
            }

            // Only the payload, without its header, goes to FromRaw.
            var content = buffer.SubArray(MessageHeaderLength, payload_size);
            _log.Debug("VX READ: " + ByteHelpers.ByteArrayToString(content.Bytes));

            // Handle raw message
            var message = VXLinkMessage.FromRaw(content);

            // Remove read message data from the buffer
            _buffer.RemoveRange(0, payload_size + MessageHeaderLength);

            #region Message Handling

            // The message is already removed from _buffer before any handler runs, so RemoveRange
            // never runs on a buffer that a reconnecting handler has just cleared.
            _log.Debug("Received message");
            if (message is VXLinkResultResponse resultResponse)
            {
                // A result for another transaction ID is dropped but still counts as consumed, so
                // parsing goes on.
                if (resultResponse.TxID != TransactionId)
                {
                    _log.Info("Chucking out eftpos transaction result {0} {1}", resultResponse.TxID, TransactionId);
                    return true;
                }
                switch (resultResponse.Result)
                {
                    case VXLinkResult.TransactionCancelled:
                        OnCancelledMessage();
                        CloseConnection();
                        break;
                    case VXLinkResult.TxInProgress:
                        // An in-progress result only updates the status; the connection stays open
                        // and polling continues.
                        OnStatusMessage(resultResponse.ResultText);
                        break;
                    case VXLinkResult.HostUnavailable:
                        // Failures reported by the terminal end the transaction with a fixed error
                        // text.
                        OnError("HOST UNAVAILABLE");
                        CloseConnection();
                        break;
                    case VXLinkResult.SystemError:
                        OnError("SYSTEM ERROR");
                        CloseConnection();
                        break;
                    default:
                        // Other results, such as approvals and declines, go to the subclass.
                        OnMessageReceived(message);
                        break;
                }
            }
            else
            {
                // Every other message type reaches the subclass without a transaction-ID check.
                OnMessageReceived(message);
            }
            #endregion

            return true;
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Runs on the read task right after the first successful connect, before any read.
        /// </summary>
        protected abstract void OnFirstConnect();

        /// <summary>
        /// Runs on the read task for each message that ParseBuffer does not handle itself.
        /// </summary>
        protected abstract void OnMessageReceived(VXLinkMessage message);

        protected virtual void OnReconnectError()
        {
            // The default only reports an error; AcceptDeclineTransaction replaces it with an
            // operator prompt.
            _log.Debug("HandleConnectFailure (Reconnect)");
            Error?.Invoke("FAILED TO RECONNECT TO TERMINAL");
        }

        #endregion

        #region Connection

        private bool Connect()
        {
            // On a reconnect failure this returns false after OnReconnectError. On a first-connect
            // failure HandleConnectFailure throws, the catch below calls it again, and that second
            // throw leaves Connect, so MessageReadTask reports FAILED TO CONNECT TO TERMINAL
            // through OnError.
            try
            {
                _log.Debug("VX Connect");
                
                _client = new TcpClient
                {
                    ReceiveTimeout = Timeout,
                    SendTimeout = Timeout
                };
                var connectResult = _client.BeginConnect(_server, _port, null, null);
                // Waits up to 20000 ms when reconnecting and up to the 5000 ms Timeout otherwise.
                if (!connectResult.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(_isReconnect ? 20000 : Timeout)))
                {
                    HandleConnectFailure(new Exception("Timeout"));
                    return false;
                }
                // CloseConnection on another thread during the wait sets _client to null, and that
                // is treated as a connect failure.
                if (_client == null)
                {
                    throw new Exception("Connection closed");
                }
                // Clears the closed flag left by a previous session so that Send and Receive work
                // again.
                _closed = false;
                _client.EndConnect(connectResult);
                _stream = _client.GetStream();
                return true;
            }
            catch (Exception e)
            {
                HandleConnectFailure(e);
                _log.Exception("VX Connect error", e);
                return false;
            }
        }

        private void HandleConnectFailure(Exception ex)
        {
            _log.Exception("VX HandleConnectFailure", ex);
            if (_isReconnect)
            {
                OnReconnectError();
            }
            else
            {
                throw new Exception("FAILED TO CONNECT TO TERMINAL");
            }
        }
        #endregion

        #region Private


        /// <summary>
        /// Both the polling period and the default first delay of the status timer, in
        /// milliseconds.
        /// </summary>
        private const int RequestNextStatusThreshold = 1200; 
        /// <summary>
        /// Largest number of bytes taken by one Read.
        /// </summary>
        private const int BufferSize = 2000;
        /// <summary>
        /// Used for the socket send and receive timeouts and for the first connect wait.
        /// </summary>
        private const int Timeout = 5000; // Milliseconds
        private const int MessageIdentifierLength = 2;
        private const int PayloadSizeLength = 2;
        /// <summary>
        /// The 4 bytes that come before every payload.
        /// </summary>
        private const int MessageHeaderLength = MessageIdentifierLength + PayloadSizeLength;

        private readonly object _clientSyncObj = new object();
        private readonly object _writeSyncObj = new object();
        /// <summary>
        /// Received bytes not yet parsed, kept across reads until a whole message is present.
        /// </summary>
        private readonly List<byte> _buffer = new List<byte>();
        private readonly ILogger _log = LogManager.Get<VerifoneVXLink>();

        private TcpClient _client;

        private bool _closed;
        private bool _aborted;
        private NetworkStream _stream;
        private readonly string _server;
        private readonly int _port;
        private readonly bool _supportsExtras;
        
        /// <summary>
        /// Only Reconnect sets this and nothing in this class clears it, so after the first
        /// reconnect every later failure takes the reconnect-error path.
        /// </summary>
        private bool _isReconnect;
        /// <summary>
        /// Raised by each MessageReadTask and checked in its loop, so an older task stops once a
        /// newer one starts.
        /// </summary>
        private int _sessionId;
        private Timer _requestNextStatusTimer;

        protected void StartRequestNextStatusTimer(int delay = RequestNextStatusThreshold)
        {
            // Does nothing while a timer exists, so a later call cannot change the delay. The
            // callback runs on a thread-pool thread and sends a result request every 1200 ms until
            // it is stopped or the connection is closed.
            if (_requestNextStatusTimer != null)
            {
                return;
            }

            _requestNextStatusTimer = new Timer((state) =>
            {
                if (_closed)
                {
                    return;
                }
                Send(GenerateResultRequest());
            }, null, delay, RequestNextStatusThreshold);
        }

        protected VXLinkMessage GenerateResultRequest()
        {
            // The extras form is chosen when the constructor was given supportsExtras; the
            // merchant index is 0.
            return _supportsExtras ? (VXLinkMessage)new VXLinkResultExtrasRequest(TransactionId, 0) : new VXLinkResultRequest(TransactionId, 0);
        }

        private void StopRequestNextStatusTimer()
        {
            if (_requestNextStatusTimer != null)
            {
                _requestNextStatusTimer.Dispose();
                _requestNextStatusTimer = null;
            }
        }

        protected virtual void OnStatusMessage(string status)
        {
            _log.Debug("OnStatusUpdated " + status);

            // TxInProgress or Processing, in any letter case, count as processing statuses.
            if (status.ToLower() == "TxInProgress".ToLower() || status.ToLower() == "Processing".ToLower())
            {
                LastProcessing = LastProcessing ?? DateTime.Now;
                // Example: the first processing status at 0 s sets the clock, and the first one
                // arriving after more than 120 s calls OnProcessingTimeOut instead of
                // StatusUpdated. LastProcessing stays set after that, so each later processing
                // status times out again until WAIT clears it.
                if (DateTime.Now - LastProcessing > TimeSpan.FromMinutes(2))
                {
                    OnProcessingTimeOut();
                    return;
                }
            }
            else
            {
                // Any other status ends the run and resets the clock.
                LastProcessing = null;
            }
            StatusUpdated?.Invoke(status);
        }

        /// <summary>
        /// The default does nothing; AcceptDeclineTransaction shows an override prompt here.
        /// </summary>
        protected virtual void OnProcessingTimeOut()
        {
        }

        public void SendCancel()
        {
            // A cancel counts as done only when ParseBuffer receives a TransactionCancelled
            // result.
            if (!CanCancel)
            {
                return;
            }
            CanCancel = false;
            // Any exception from building or sending the cancel is swallowed, so callers never see
            // one.
            try
            {
                Send(new VXLinkCancelRequest());
            }
            catch
            {
            }
        }

        protected void DisplayTimeoutError(Action accepted, Action declined)
        {
            // ACCEPTED and DECLINED run the given action and then close. RETRY shows a waiting
            // prompt and reconnects, which does nothing if the transaction was aborted.
            Prompt?.Invoke(new PromptParameters
            {
                Title = "Communication with EFTPOS terminal lost.",
                SubTitle = "Please check terminal.",
                Button1 = "ACCEPTED",
                Button2 = "DECLINED",
                Button3 = "RETRY",
                Button1CallBack = () =>
                {
                    accepted?.Invoke();
                    CloseConnection();
                },
                Button2CallBack = () =>
                {
                    declined?.Invoke();
                    CloseConnection();
                },
                Button3CallBack = () =>
                {
                    Prompt?.Invoke(new PromptParameters
                    {
                        Title = "WAITING FOR TERMINAL",
                    });
                    // Reconnect
                    Reconnect();
                }
            });
        }

        protected void DisplayProcessingTimeoutError(Action accepted, Action declined)
        {
            // ACCEPTED and DECLINED run the given action and then close.
            Prompt?.Invoke(new PromptParameters
            {
                Title = "EFTPOS appears to be stuck processing.",
                SubTitle = "Override?",
                Button1 = "ACCEPTED",
                Button2 = "DECLINED",
                Button3 = "WAIT",
                Button1CallBack = () =>
                {
                    accepted?.Invoke();
                    CloseConnection();
                },
                Button2CallBack = () =>
                {
                    declined?.Invoke();
                    CloseConnection();
                },
                Button3CallBack = () =>
                {
                    // WAIT clears LastProcessing, so the two-minute window restarts at the next
                    // processing status while the open connection keeps polling.
                    LastProcessing = null;
                    Prompt?.Invoke(new PromptParameters
                    {
                        Title = "PROCESSING "
                    });

                }
            });
        }
        #endregion
    }
}
