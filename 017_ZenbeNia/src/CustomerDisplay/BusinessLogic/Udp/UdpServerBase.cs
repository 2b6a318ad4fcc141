/*
 * Runs the server side of the UDP exchange. It listens on ServerPort, feeds every datagram into
 * one shared buffer and MessageReader, and raises MessageReceived with the sender's endpoint so a
 * reply can go back to that host on ClientPort. An unexpected receive error restarts the whole
 * server after 5 seconds.
 */
using ZenbeNia.RemoteDisplay.Model;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.CustomerDisplay.BusinessLogic.Udp
{
    public abstract class UdpServerBase
    {
        private UdpClient _client;
        private ByteArrayBuffer _buffer;
        private MessageReader _reader;
        private CancellationTokenSource _readThreadCancellationToken;

        public abstract int ClientPort { get; }
        public abstract int ServerPort { get; }
        public abstract MessageMap Mapper { get; }

        public event Action<IPEndPoint, Message> MessageReceived;

        public void Start()
        {
            if (_client != null)
            {
                throw new InvalidOperationException("Already started");
            }

            _client = new UdpClient(ServerPort);
            _buffer = new ByteArrayBuffer();
            // The reader holds a reference to this buffer, so Start must replace the two together.
            _reader = new MessageReader(_buffer, Mapper);

            // Start read thread
            _readThreadCancellationToken = new CancellationTokenSource();

            // Start thread to process messages
            Task.Run(ReceiveThread);
        }

        public void Stop()
        {
            if (_readThreadCancellationToken == null)
            {
                throw new InvalidOperationException("Not started");
            }

            _client?.Dispose();
            _client = null;

            _buffer?.Clear();
            _buffer = null;

            _reader = null;

            // Stop read thread
            _readThreadCancellationToken.Cancel();
            // With the token cleared, a second Stop throws until Start runs again.
            _readThreadCancellationToken = null;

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

                    var result = await _client.ReceiveAsync().WithCancellation(_readThreadCancellationToken.Token);
                    // Every frame completed by this datagram is reported with this datagram's
                    // endpoint.
                    _buffer.Append(result.Buffer, result.Buffer.Length);

                    while (_reader.Read())
                    {
                        // Handler exceptions are caught here so that a failing subscriber does not
                        // trigger the restart path below.
                        try
                        {
                            MessageReceived?.Invoke(result.RemoteEndPoint, _reader.Message);
                        }
                        catch (Exception)
                        {
                            if (Debugger.IsAttached)
                                Debugger.Break();
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception)
                {
                    // Restart path: Stop and Start create a fresh socket, buffer and reader, and
                    // Start launches a new receive task, so this task returns.
                    await Task.Delay(5000);
                    Stop();
                    Start();
                    return;
                }
            }
        }

        /// <summary>
        /// The reply goes to the target's address but always on ClientPort, regardless of the
        /// sender's port. Any failure, including sending while stopped, is discarded.
        /// </summary>
        public void Send<T>(IPEndPoint target, T message) where T : Message
        {
            try
            {
                var writer = new UdpMessageWriter(_client, target.Address.ToString(), ClientPort);
                writer.Write(message);
            }
            catch (Exception)
            {
            }
        }
    }
}
