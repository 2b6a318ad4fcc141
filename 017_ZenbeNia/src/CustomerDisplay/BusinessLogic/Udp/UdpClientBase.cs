/*
 * Runs the client side of a UDP exchange with one target host. Messages go out through a
 * UdpMessageWriter to ServerPort, and datagrams arriving on ClientPort are buffered, framed by
 * MessageReader and raised through MessageReceived. Messages derived from UdpResendMessage are
 * queued in a UdpMessageResender instead, which resends the oldest one every second until an ACK
 * or NACK with its Id arrives. Those replies are consumed internally rather than raised. Start
 * creates the socket, writer, buffer, resender and receive task in that order, and Stop tears them
 * down, after which Running is false.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.CustomerDisplay.Model.Messages.Response;
using ZenbeNia.RemoteDisplay.Model;
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.CustomerDisplay.BusinessLogic.Udp
{
    public abstract class UdpClientBase
    {
        private UdpClient _client;
        private readonly object _writerLock = new object();
        private CancellationTokenSource _readThreadCancellationToken;
        private UdpMessageWriter _writer;
        private UdpMessageResender _resendClient;
        private ByteArrayBuffer _buffer;
        /// <summary>
        /// Backing counter for GetNextMessageId. It is read before being incremented, so the first
        /// id handed out is 0.
        /// </summary>
        private int _currentMessageId;

        public abstract int ClientPort { get; }
        public abstract int ServerPort { get; }
        public abstract MessageMap Mapper { get; }

        public event Action<Message> MessageReceived;
        public Guid? LastKnownDeviceId { get; private set; }
        public bool Running => _client != null;

        /// <summary>
        /// The token source must exist before the receive task starts, because the loop reads its
        /// Token on every receive.
        /// </summary>
        public void Start(string target)
        {
            if (_client != null)
            {
                throw new InvalidOperationException("Already started");
            }
            if (string.IsNullOrEmpty(target))
            {
                throw new ArgumentNullException(nameof(target));
            }

            _client = new UdpClient(ClientPort);
            _writer = new UdpMessageWriter(_client, target, ServerPort);
            _buffer = new ByteArrayBuffer();

            // Start read thread
            _readThreadCancellationToken = new CancellationTokenSource();

            // Start write thread
            _resendClient = new UdpMessageResender(_writer);
            _resendClient.Start();

            // Start thread to process messages
            Task.Run(ReceiveThread);
            OnStarted();
        }

        protected virtual void OnStarted()
        {
            // Nothing to do here, thanks :) 
        }

        /// <summary>
        /// Both properties read as 0 or null while stopped, because Stop clears the resender
        /// reference.
        /// </summary>
        public int QueueCount => _resendClient?.QueueCount ?? 0;
        public string LastError => _resendClient?.LastError;

        /// <summary>
        /// After Stop, the receive loop ends either through the cancelled token or, on its next
        /// pass, by finding _client null.
        /// </summary>
        public void Stop()
        {
            OnStopping();
            if (_readThreadCancellationToken == null)
            {
                throw new InvalidOperationException("Not started");
            }

            _client?.Dispose();
            _client = null;
            _writer = null;

            if (_resendClient != null)
            {
                _resendClient.Stop();
                _resendClient = null;
            }

            // Stop read thread
            _readThreadCancellationToken?.Cancel();

            // Clear buffers
            _buffer.Clear();
        }

        protected virtual void OnStopping()
        {
        }

        private async Task ReceiveThread()
        {
            while (true)
            {
                try
                {
                    if (_client == null)
                    {
                        break;
                    }
                    // Every datagram is appended to one persistent buffer, so a frame can be
                    // completed by bytes from a later datagram.
                    var result = await _client.ReceiveAsync().WithCancellation(_readThreadCancellationToken.Token);
                    if (result.Buffer.Length == 0)
                    {
                        continue;
                    }
                    _buffer.Append(result.Buffer, result.Buffer.Length);

                    var reader = new MessageReader(_buffer, Mapper);
                    while (reader.Read())
                    {
                        // The device id of any ACK is recorded before the resender sees it, so
                        // LastKnownDeviceId also updates for ACKs that the resender consumes.
                        if (reader.Message is AcknowledgeResponse ackResp)
                        {
                            LastKnownDeviceId = ackResp.DeviceId;
                        }

                        // Is this a response on a message we sent?
                        if (_resendClient.Handle(reader.Message))
                        {
                            // Handled internally 
                            continue;
                        }

                        MessageReceived?.Invoke(reader.Message);
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (AggregateException err)
                {
                    var idleTime = 5000;
                    // Socket faults arrive wrapped in AggregateException through
                    // WithCancellation's Result. A connection reset retries after 500 ms; other
                    // faults retry after 5 s.
                    if (err.InnerException is SocketException sockErr && sockErr.SocketErrorCode == SocketError.ConnectionReset)
                    {
                        idleTime = 500;
                    }
                    await Task.Delay(idleTime);
                }
                catch (Exception)
                {
                    await Task.Delay(5000);
                }
            }
        }

        /// <summary>
        /// Fire-and-forget wrapper that sends on a thread-pool task and discards every exception,
        /// including the one thrown when the client is not started.
        /// </summary>
        public void SendMessageAsyncSafe<T>(T message)
            where T : Message
        {
            Task.Run(() =>
            {
                try
                {
                    SendMessage(message);
                }
                catch (Exception)
                {
                }
            });
        }

        public void SendMessage<T>(T message) 
            where T : Message
        {
            // Have we started
            if (_client == null)
            {
                throw new InvalidOperationException("Not started");
            }

            // Some messages need a computer to give feedback via an ACK. Send these with the resendclient
            if (message is UdpResendMessage rmsg) 
            {
                _resendClient.Send(rmsg);
                return;
            }

            // Send UDP Message
            lock (_writerLock)
            {
                // The lock serialises direct writes from concurrent callers such as
                // SendMessageAsyncSafe tasks. Writes made by the resender do not take this lock.
                _writer.Write(message);
            }
        }

        protected int GetNextMessageId()
        {
            return (_currentMessageId++);
        }
    }
}
