/*
 * Announces this device by sending "clientType deviceId" plus CRLF once per second to
 * BroadcastAddress at the given port, in the format RemoteDisplayBroadcastReceiver parses. The
 * loop has no stop. A send error waits one second and retries, and a failure while creating or
 * binding the socket calls Start again after one second.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace ZenbeNia.RemoteDisplay.Logic.Broadcaster
{
    /// <summary>
    /// One announcing device as the receiver records it. LastUpdated is in local time.
    /// </summary>
    public class BroadcastServer
    {
        public Guid DeviceId { get; set; }
        public string ClientType { get; set; }
        public string IpAddress { get; set; }
        public DateTime LastUpdated { get; set; }
    }

    public abstract class RemoteDisplayBroadcaster
    {
        internal const string BoardcastIpAddress = "238.212.223.51";
        // The display broadcast address setting: where the announcements go, the local network by default.
        public static string BroadcastAddress { get; set; } = "255.255.255.255";
        private readonly int _port;
        private readonly string _clientType;
        private readonly Guid _deviceId;

        public RemoteDisplayBroadcaster(int port, string clientType, Guid deviceId)
        {
            _port = port;
            _clientType = clientType;
            _deviceId = deviceId;
        }

        public void Start()
        {
            Task.Run(() =>
            {
                try
                {
                    using (var client = new UdpClient())
                    {
                        // Binding to port 0 lets the system pick the local port, so the sender
                        // does not compete with a receiver bound to the announced port on the same
                        // machine.
                        client.Client.Bind(new IPEndPoint(IPAddress.Any, 0));
                        while (true)
                        {
                            try
                            {
                                var data = Encoding.UTF8.GetBytes($"{_clientType} {_deviceId}\r\n");
                                client.Send(data, data.Length, BroadcastAddress, _port);
                                Task.Delay(1000).Wait();
                            }
                            catch (Exception)
                            {
                                Task.Delay(1000).Wait();
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Task.Delay(1000).Wait();
                    Start();
                }
            });
        }
    }
}
