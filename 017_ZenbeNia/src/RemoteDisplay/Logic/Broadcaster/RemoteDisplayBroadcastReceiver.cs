/*
 * Listens on a UDP port for announcements of the form "type deviceId" plus CRLF. It keeps a list
 * of the devices heard, keyed by device id and type, with the address and local time each was last
 * seen. A single background task rebinds the socket after errors and gives up only when the port
 * is already in use. Servers returns a copy made under the lock, so callers can enumerate it while
 * the task keeps updating the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ZenbeNia.RemoteDisplay.Logic.Broadcaster
{
    public abstract class RemoteDisplayBroadcastReceiver
    {
        private readonly object _serversSyncObj = new object();
        public List<BroadcastServer> _servers = new List<BroadcastServer>();
        private bool _started;

        public RemoteDisplayBroadcastReceiver(int port)
        {
            Port = port;
        }

        public int Port { get; }
        public bool Started => _started;
        public List<BroadcastServer> Servers { get { lock (_serversSyncObj) { return _servers.ToList(); } } }

        /// <summary>
        /// This only clears the flag. The loop sees it after the blocking Receive returns, so the
        /// socket stays bound until another datagram arrives or Receive fails.
        /// </summary>
        public void Stop()
        {
            _started = false;
        }

        public void Start()
        {
            if (_started)
            {
                return;
            }

            _started = true;
            Task.Run(async () =>
            {
                while (_started)
                {
                    try
                    {
                        using (var udpClient = new UdpClient())
                        {
                            udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, Port));
                            // Receive fills this with the sender's endpoint, and its address is
                            // what gets stored for the device.
                            var from = new IPEndPoint(0, 0);
                            while (_started)
                            {
                                try
                                {
                                    var recvBuffer = udpClient.Receive(ref from);
                                    var dataText = Encoding.UTF8.GetString(recvBuffer);
                                    // Datagrams without both a CRLF and a space are skipped. A
                                    // parse failure, such as an invalid GUID, falls into the inner
                                    // catch and pauses one second before the next receive.
                                    if (!dataText.Contains("\r\n") || !dataText.Contains(" "))
                                    { 
                                        continue;
                                    }

                                    var clientType = dataText.Split(' ')[0];
                                    var deviceId = Guid.Parse(dataText.Split(' ')[1]);

                                    lock (_serversSyncObj)
                                    {
                                        // Three cases: a known device at a new address is updated
                                        // and reported, a known device at the same address only
                                        // gets its timestamp refreshed, and an unknown device is
                                        // added and reported.
                                        var existing = _servers.FirstOrDefault(s => s.DeviceId == deviceId && s.ClientType == clientType);
                                        if (existing != null && existing.IpAddress != from.Address.ToString())
                                        {
                                            existing.IpAddress = from.Address.ToString();
                                            existing.LastUpdated = DateTime.Now;
                                            OnServersUpdated();
                                            continue;
                                        }
                                        else if (existing != null)
                                        {
                                            existing.LastUpdated = DateTime.Now;
                                            continue;
                                        }
                                        
                                        if (existing == null)
                                        {
                                            _servers.Add(new BroadcastServer
                                            {
                                                ClientType = clientType,
                                                IpAddress = from.Address.ToString(),
                                                DeviceId = deviceId,
                                                LastUpdated = DateTime.Now,
                                            });
                                            OnServersUpdated();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    await Task.Delay(1000);
                                }
                            }
                        }
                    }
                    catch (SocketException sockErr)
                    {
                        // Another socket already holding the port ends the task for good. Any
                        // other socket error retries the bind after one second.
                        if (sockErr.SocketErrorCode == SocketError.AddressAlreadyInUse)
                        {
                            return;
                        }
                        await Task.Delay(1000);
                    }
                    catch (Exception)
                    {
                        await Task.Delay(1000);
                    }
                }
            });
        }

        /// <summary>
        /// Called when a device is added or a known device's address changes.
        /// </summary>
        private void OnServersUpdated()
        {

        }
    }
}
