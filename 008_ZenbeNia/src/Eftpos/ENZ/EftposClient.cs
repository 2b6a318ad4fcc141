using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ZenbeNia.Eftpos.ENZ.SendMessage;

namespace ZenbeNia.Eftpos.ENZ
{
    /// <summary>
    /// TCP link to the terminal. Queued frames go out one at a time, each after the terminal's ACK
    /// of the one before (a NAK sends it again); received frames are parsed, ACKed when they ask for
    /// it and handed on. A link that drops after connecting is dialled once more and reported as
    /// Reconnected; any other failure is reported as Error and ends the link.
    /// </summary>
    public class EftposClient
    {
        private readonly string _ip;
        private readonly int _port;
        private readonly Queue<SendMessageBase> _queue = new Queue<SendMessageBase>();
        private readonly MessageParser _parser = new MessageParser();
        private TcpClient _client;
        private SendMessageBase _unacknowledged;
        private bool _running;

        public event Action<ReceivedMessageBase> MessageReceived;
        public event Action<Exception> Error;
        public event Action Connected;
        public event Action Reconnected;

        public EftposClient(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        public void Start()
        {
            _running = true;
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _running = false;
            _client?.Close();
        }

        public void SendAsync(SendMessageBase message)
        {
            lock (_queue)
                _queue.Enqueue(message);
        }

        public bool HasPollInQueue()
        {
            lock (_queue)
                return _queue.Any(m => m is SendStatusPollMessage);
        }

        private void Run()
        {
            var connected = false;
            var redialled = false;
            while (_running)
            {
                try
                {
                    _client = new TcpClient(_ip, _port);
                    var reader = new MessageReader(_client.GetStream());
                    _unacknowledged = null;
                    if (connected)
                        Reconnected?.Invoke();
                    else
                        Connected?.Invoke();
                    connected = true;
                    while (_running)
                    {
                        Exchange(reader);
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    _client?.Close();
                    if (!_running)
                        return;
                    if (!connected || redialled)
                    {
                        _running = false;
                        Error?.Invoke(e);
                        return;
                    }
                    redialled = true;
                }
            }
        }

        private void Exchange(MessageReader reader)
        {
            // A socket that reads as ready with nothing to read has been closed by the terminal.
            if (_client.Client.Poll(0, SelectMode.SelectRead) && _client.Available == 0)
                throw new SocketException((int)SocketError.ConnectionReset);

            var data = reader.ReadData();
            if (data != null && data.Length == 1)
            {
                if (data[0] == MessageCommands.NAK && _unacknowledged != null)
                    Write(_unacknowledged);
                else
                    _unacknowledged = null;
            }
            else if (data != null)
            {
                var message = _parser.Parse(data);
                if (message.RequiresAck)
                    Write(new SendAckMessage());
                MessageReceived?.Invoke(message);
            }

            if (_unacknowledged != null)
                return;
            lock (_queue)
            {
                if (_queue.Count == 0)
                    return;
                _unacknowledged = _queue.Dequeue();
            }
            Write(_unacknowledged);
        }

        private void Write(SendMessageBase message)
        {
            var bytes = message.GetBytes();
            _client.GetStream().Write(bytes, 0, bytes.Length);
        }
    }
}
