/*
 * Implements the TCP variant of a raw EFTPOS interface. It connects to a configurable host and
 * port, writes bytes straight to the socket stream, and polls that stream on a background task,
 * raising DataReceived with each chunk it reads. Host and Port are edited through two text boxes:
 * host at index 0 and port at index 1. CreateControls, Save and Validate all rely on that order.
 * Disconnect replaces the client with a fresh one, so Connect can be called again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Eftpos.Raw
{
    internal abstract class TcpInterfaceBase : IRawEftposInterface
    {
        TcpClient _client = new TcpClient();
        NetworkStream _stream;
        Task _listenerTask;
        CancellationTokenSource _cancellationTokenSource;

        public string Name => "TCP";
        protected abstract string Host { get; set; }
        protected abstract int Port { get; set; }
        public event Action<byte[]> DataReceived;
        public bool IsConnected { get; private set; }
        public void Connect()
        {
            if (_client.Connected)
                return;

            // Only the first resolved address is tried.
            var addresses = System.Net.Dns.GetHostAddresses(Host);
            if (addresses.Length == 0)
                throw new ArgumentException("Unable to resolve host.");

            var result = _client.BeginConnect(addresses[0], Port, null, null);
            // Waits at most 10 seconds; EndConnect then completes the connect and rethrows any
            // socket error, such as a refused connection.
            if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)))
                throw new TimeoutException("Connection attempt timed out.");

            _client.EndConnect(result);

            IsConnected = true;
            _stream = _client.GetStream();
            _cancellationTokenSource = new CancellationTokenSource();
            _listenerTask = Task.Run(ListenForDataTask, _cancellationTokenSource.Token);
        }

        public void Disconnect()
        {
            _cancellationTokenSource.Cancel();
            _listenerTask?.Wait();
            _stream?.Close();
            _client?.Close();
            // A closed TcpClient cannot connect again, so a new one is made ready for the next
            // Connect.
            _client = new TcpClient();
            IsConnected = false;
        }

        public void Send(byte[] bytes)
        {
            if (_client == null || !_client.Connected)
                throw new InvalidOperationException("Not connected to the server.");

            _stream.Write(bytes, 0, bytes.Length);
        }

        void ListenForDataTask()
        {
            try
            {
                var buffer = new byte[1024];
                // Polls every 10 ms instead of blocking in Read, so the loop notices cancellation
                // within about one poll interval even when no data arrives.
                while (!_cancellationTokenSource.Token.IsCancellationRequested)
                {
                    if (_stream.CanRead && _stream.DataAvailable)
                    {
                        var bytesRead = _stream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                            DataReceived?.Invoke(buffer.Take(bytesRead).ToArray());
                    }

                    Thread.Sleep(10);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error while listening for data: " + e.Message);
            }
        }

        public IEnumerable<IViewControl> CreateControls(IDynamicView view)
        {
            var host = view.AddTextBox();
            host.Label = "Host";
            host.Text = Host;
            var port = view.AddTextBox();
            port.Label = "Port";
            port.Text = Port.ToString();
            return new[]
            {
                host,
                port
            };
        }

        public void Save(IEnumerable<IViewControl> controls)
        {
            var values = controls.ToArray();
            Host = values[0].Text;
            // int.Parse throws on text that is not a number, so Save depends on Validate having
            // passed index 1.
            Port = int.Parse(values[1].Text);
        }

        public bool Validate(IViewControl viewControl, int index)
        {
            switch (index)
            {
                case 0:
                    return !string.IsNullOrWhiteSpace(viewControl.Text);
                case 1:
                    // Any text that parses as an integer passes; the value is not range-checked.
                    return int.TryParse(viewControl.Text, out var intValue);
            }

            return false;
        }
    }
}
