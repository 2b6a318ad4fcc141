/*
 * Reads one TCP connection on a background task, buffering bytes until MessageReader can cut whole
 * frames, and raises MessageReceived for each frame. The raised message is null when a frame fails
 * to parse. The read token is linked to the caller's token, so cancelling the server's token also
 * ends this loop. Outgoing messages use the same framing through MessageEncoding.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.BusinessLogic.Tcp
{
    public abstract class TcpSessionBase
    {
        private readonly MessageMap _messageMap;
        private readonly NetworkStream _stream;
        private CancellationTokenSource _readCancelToken;
        private ByteArrayBuffer _buffer = new ByteArrayBuffer();
        public event Action<Message> MessageReceived;

        public TcpSessionBase(TcpClient tcpClient, MessageMap messageMap)
        {
            _stream = tcpClient.GetStream();
            _messageMap = messageMap;
        }

        /// <summary>
        /// Start throws while the read loop is running; the field is cleared only when the loop
        /// exits.
        /// </summary>
        public void Start(CancellationToken cancellationToken)
        {
            if (_readCancelToken != null)
            {
                throw new InvalidOperationException("Already started");
            }

            _readCancelToken = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

            Task.Run(StreamReadThread);
        }

        public void Stop()
        {

        }

        private async Task StreamReadThread()
        {
            while (true)
            {
                try
                {
                    // Reads up to 250 bytes at a time. A frame split across reads is completed
                    // from the persistent _buffer, because only the reader object is created anew
                    // on each pass.
                    var buffer = new byte[250];
                    var read = await _stream.ReadAsync(buffer, 0, buffer.Length, _readCancelToken.Token);
                    // A zero-byte read means the peer closed the connection.
                    if (read == 0)
                    {
                        break;
                    }
                    _buffer.Append(buffer, read);

                    var reader = new MessageReader(_buffer, _messageMap);
                    while (reader.Read())
                    {
                        OnMessageReceived(reader.Message);
                    }
                }
                catch (TaskCanceledException)
                {
                    break;
                }
                catch (IOException)
                {
                    break;
                }
                catch (Exception)
                {
                    // Unexpected errors, including one thrown by a MessageReceived handler, pause
                    // in an attached debugger and then end the session.
                    if (Debugger.IsAttached)
                        Debugger.Break();
                    break;
                }
            }
            _readCancelToken = null;
            Stop();
        }

        protected virtual void OnMessageReceived(Message message)
        {
            MessageReceived?.Invoke(message);
        }

        /// <summary>
        /// Writes one framed message. Every exception is caught here, so callers never learn that a
        /// write failed.
        /// </summary>
        public async Task SendMessageAsync<T>(T message)
            where T : Message
        {
            try
            {
                var content = MessageEncoding.Encode(message.Command, message.Id, message);
                await _stream.WriteAsync(content, 0, content.Length);
            }
            catch (TaskCanceledException)
            {
            }
            catch (ObjectDisposedException)
            {
                // Unimportant
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            Stop();
        }
    }
}
