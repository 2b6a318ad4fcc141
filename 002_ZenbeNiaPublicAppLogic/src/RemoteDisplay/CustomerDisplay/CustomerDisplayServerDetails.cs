/*
 * Holds the address, device id and last-updated time of a customer display server; From copies
 * those three values from a BroadcastServer.
 */
using System;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.CustomerDisplay
{
    public class CustomerDisplayServerDetails
    {
        public string IpAddress { get; set; }
        public Guid DeviceId { get; set; }
        public DateTime LastUpdated { get; set; }

        internal static CustomerDisplayServerDetails From(BroadcastServer s)
        {
            return new CustomerDisplayServerDetails
            {
                IpAddress = s.IpAddress,
                DeviceId = s.DeviceId,
                LastUpdated = s.LastUpdated
            };
        }
    }
}
