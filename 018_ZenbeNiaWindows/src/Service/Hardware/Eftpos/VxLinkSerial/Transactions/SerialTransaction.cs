/*
 * Runs one EFTPOS exchange with a terminal over a serial port on a background thread. The read
 * thread connects and lets the subclass send its first command through OnFirstConnect (or, on a
 * reconnect, starts polling for the result at once). It then reads and frames incoming bytes until
 * the connection closes. ParseBuffer drops results for other transaction IDs, ends the exchange on
 * cancel, host or system errors, and passes everything else to OnMessageReceived. Writes from the
 * read thread, the polling timer and callers are serialized by a lock.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Eftpos.Verifone.VXLink;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{
    public abstract class SerialTransaction
    {
        /// <summary>
        /// Period of the result-request timer and its default first delay, in milliseconds.
        /// </summary>
        private const int RequestNextStatusThreshold = 1000;
        private const int BufferSize = 2000;
        /// <summary>
        /// Read and write timeout in milliseconds. A read that gets no bytes for this long throws
        /// TimeoutException; Receive does not catch it, so it ends the read loop through
        /// MessageReadThread's handler.
        /// </summary>
        private const int Timeout = 5000;
        /// <summary>
        /// A frame is a 2-byte identifier and a 2-byte payload size followed by the payload, so its
        /// total length is the payload size plus 4.
        /// </summary>
        private const int MessageIdentifierLength = 2;
        private const int PayloadSizeLength = 2;
        private const int MessageHeaderLength = MessageIdentifierLength + PayloadSizeLength;

        private readonly object _clientSyncObj = new object();
        private readonly object _writeSyncObj = new object();
        private readonly List<byte> _buffer = new List<byte>();

        private SerialPort _client;

        /// <summary>
        /// Set by CloseConnection and cleared by Connect. The read loop, Send and the timer
        /// callback all check it to stop working after a close.
        /// </summary>
        private bool _closed;

        private readonly string _port;
        private bool _isReconnect;
        private Timer _requestNextStatusTimer;
        /// <summary>
        /// Cleared by SendCancel on its first use, and by subclasses that cannot be cancelled.
        /// </summary>
        public bool CanCancel { get; protected set; } = true;

        private readonly ILogger _log = LogManager.Get<VerifoneVXLink>();

        public event Action<string> StatusUpdated;
        public event Action<string> Error;
        public event Action Cancelled;
        public event Action<PromptParameters> Prompt;

        protected abstract void OnFirstConnect();
        protected abstract void OnMessageReceived(VXLinkMessage message);

        protected void OnPrompt(PromptParameters parameters)
        {
            _log.Debug("OnPrompt "+parameters.Title);
            Prompt?.Invoke(parameters);
        }

        public int TransactionId { get; }

        public SerialTransaction(string port, int transactionId)
        {
            _port = port;
            TransactionId = transactionId;
        }

        /// <summary>
        /// On failure, HandleConnectFailure throws on a first connect. The log line and the false
        /// return after it are therefore reached only on a reconnect.
        /// </summary>
        private bool Connect()
        {
            try
            {
                _log.Debug("VX Connect");
                _client = new SerialPort(_port);
                _client.ReadTimeout = Timeout;
                _client.WriteTimeout = Timeout;
                _client.Open();
                _closed = false;
                return true;
            }
            catch (Exception ex)
            {
                HandleConnectFailure(ex);
                _log.Exception("VX Connect error", ex);
                return false;
            }
        }

        /// <summary>
        /// A first-connect failure is rethrown with a terminal prefix and surfaces as an Error
        /// event from MessageReadThread; a reconnect failure goes to OnReconnectError instead.
        /// </summary>
        private void HandleConnectFailure(Exception ex)
        {
            _log.Exception("VX HandleConnectFailure", ex);
            if (_isReconnect)
            {
                OnReconnectError();
            }
            else
            {
                throw new Exception("FAILED TO CONNECT TO TERMINAL: " + ex.Message);
            }
        }

        protected virtual void OnReconnectError()
        {
            _log.Debug("HandleConnectFailure (Reconnect)");
            Error?.Invoke("FAILED TO RECONNECT TO TERMINAL");
        }

        /// <summary>
        /// Ignored once the connection is closed. A write failure is not thrown to the caller: it
        /// raises an Error event and closes the connection.
        /// </summary>
        public void Send(VXLinkMessage message)
        {
            if (_closed)
                return;

            var bytes = message.ToRaw().ToBytes();
            _log.Debug("VX WRITE: " + ByteArrayToString(bytes));
            try
            {
                // only 1 write per client.
                lock (_writeSyncObj)
                {
                    _client.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                End(ex);
            }
        }

        private void End(Exception ex)
        {
            OnError("ERROR: " + ex.Message);
            CloseConnection();
        }

        private static string ByteArrayToString(byte[] ba)
        {
            var hex = new StringBuilder(ba.Length * 2);
            foreach (var b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Appends one read of up to BufferSize bytes, then frames as many complete messages as the
        /// buffer holds, stopping early if a message closed the connection. An
        /// ObjectDisposedException ends the call quietly; an IOException is logged and rethrown to
        /// the read thread.
        /// </summary>
        private void Receive()
        {
            var buffer = new byte[BufferSize];

            try
            {
                var count = _client.Read(buffer, 0, BufferSize);
                if (count > 0)
                    _buffer.AddRange(buffer.Take(count));
                
                while (ParseBuffer() && !_closed) ;
            }
            catch (ObjectDisposedException)
            {
                _log.Debug("Receive ObjectDisposedException");
            }
            catch (System.IO.IOException io)
            {
                _log.Exception("Receive IOException", io);
                throw;
            }
        }

        /// <summary>
        /// Marks the transaction as reconnecting. The next read thread then polls for the result
        /// instead of resending the first command, and connection failures go to OnReconnectError.
        /// </summary>
        protected void Reconnect()
        {
            _isReconnect = true;
            CloseConnection();
            Start();
        }

        /// <summary>
        /// Returns false when more bytes are needed and true when it consumed something, so Receive
        /// keeps calling it until false. Example: with a payload size of 10 and 12 bytes buffered,
        /// 14 &gt; 12, so it waits; once 14 or more bytes are buffered, it removes those 14 and
        /// handles the message. An unreadable size clears the whole buffer and returns true, and
        /// the next pass returns false on the empty buffer.
        /// </summary>
        private bool ParseBuffer()
        {
            if (_buffer.Count < MessageHeaderLength) return false;

            var buffer = new ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding.ByteArray(_buffer.ToArray());

            var messageLength = 0;

            try
            {
                messageLength = VXLinkMessage.GetPayloadSize(buffer);

                if (messageLength + MessageHeaderLength > buffer.Count)
                    return false;
            }
            catch (Exception ex)
            {
                _log.Exception("Invalid data, clearing buffer", ex);
                _buffer.Clear();
                return true;
            }

            var rawMessage = buffer.SubArray(MessageHeaderLength, messageLength);
            _log.Debug("VX READ: " + ByteArrayToString(rawMessage.Bytes));

            var message = VXLinkMessage.FromRaw(rawMessage);
            _buffer.RemoveRange(0, messageLength + MessageHeaderLength);

            _log.Debug("Received message");
            var result = message as VXLinkResultResponse;

            if (result != null)
            {
                // A result for another transaction is discarded but still counts as consumed, so
                // parsing continues; non-result messages skip this filtering entirely.
                if (result.TxID != TransactionId)
                {
                    _log.Info("Chucking out eftpos transaction result {0} {1}", result.TxID, TransactionId);
                    return true;
                }

                if (result.Result == VXLinkResult.TransactionCancelled)
                {
                    // The base OnCancelledMessage already closes; the second close does nothing
                    // because CloseConnection checks the closed flag.
                    OnCancelledMessage();
                    CloseConnection();
                }
                else if (result.Result == VXLinkResult.TxInProgress)
                {
                    OnStatusMessage(result.ResultText);
                }
                else if (result.Result == VXLinkResult.HostUnavailable)
                {
                    OnError("HOST UNAVAILABLE");
                    CloseConnection();
                }
                else if (result.Result == VXLinkResult.SystemError)
                {
                    OnError("SYSTEM ERROR");
                    CloseConnection();
                }
                else
                {
                    OnMessageReceived(message);
                }
            }
            else
            {
                OnMessageReceived(message);
            }

            return true;
        }

        protected virtual void OnCancelledMessage()
        {
            _log.Debug("OnCancelled");
            Cancelled?.Invoke();
            CloseConnection();
        }

        protected virtual void OnError(string message)
        {
            _log.Debug("OnError "+message);
            Error?.Invoke(message);
        }

        /// <summary>
        /// Always stops the polling timer, even when already closed, then closes the port only
        /// once; the lock serializes the close of the port reference.
        /// </summary>
        protected virtual void CloseConnection()
        {
            _log.Debug("CloseConnection");
            StopRequestNextStatusTimer();

            if (_closed)
                return;

            _closed = true;

            lock (_clientSyncObj)
            {
                if (_client == null)
                    return;

                _client.Close();
                _client = null;
            }
        }

        /// <summary>
        /// Returns at once. Connecting and all reading happen on a new background thread, so the
        /// process can exit without waiting for it.
        /// </summary>
        public virtual void Start()
        {
            OnStatusMessage(_isReconnect ? "RECONNECTING" : "CONNECTING");
            new Thread(MessageReadThread)
            {
                Name = "EFTPOS Read Thread",
                IsBackground = true
            }.Start();
        }

        private void MessageReadThread(object state)
        {
            try
            {
                if (!Connect())
                {
                    return;
                }

                if (_isReconnect)
                {
                    StartRequestNextStatusTimer(0);
                }
                else
                {
                    OnFirstConnect();
                }

                do
                {
                    Receive();
                    Thread.Sleep(1);
                } while (!_closed);
            }
            catch (Exception ex)
            {
                _log.Exception("VX Message thread exception", ex);
                // The failure is reported once: as an error on a first connection, and through
                // OnReconnectError on a reconnect, as a failed reconnect is.
                if (!_isReconnect)
                {
                    OnError(ex.Message);
                }
                else
                {
                    OnReconnectError();
                }
                StopRequestNextStatusTimer();
                CloseConnection();
            }
        }

        /// <summary>
        /// Does nothing while a timer exists, so repeated calls never stack timers. After the delay
        /// (0 on a reconnect), it sends a result request every RequestNextStatusThreshold ms from a
        /// thread-pool thread until the connection closes.
        /// </summary>
        protected void StartRequestNextStatusTimer(int delay = RequestNextStatusThreshold)
        {
            if (_requestNextStatusTimer != null)
                return;

            _requestNextStatusTimer = new Timer(_ =>
            {
                if (_closed)
                {
                    return;
                }
                Send(new VXLinkResultRequest(TransactionId, 0));
            }, null, delay, RequestNextStatusThreshold);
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
            _log.Debug("OnStatusUpdated "+status);
            StatusUpdated?.Invoke(status);
        }

        /// <summary>
        /// Sends at most one cancel request per transaction: CanCancel is cleared before sending,
        /// so a second call returns at once even if the first send failed.
        /// </summary>
        public void SendCancel()
        {
            if (!CanCancel) return;

            CanCancel = false;

            try
            {
                Send(new ZenbeNia.Eftpos.Verifone.Messages.VXLinkCancelRequest());
            }
            catch
            {
            }
        }
    }
}
