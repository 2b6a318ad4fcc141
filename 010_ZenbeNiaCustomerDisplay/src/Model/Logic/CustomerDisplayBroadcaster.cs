using System;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;

namespace ZenbeNia.CustomerDisplay.Model.Logic
{
    /// <summary>
    /// Announces this device on the customer display broadcast port.
    /// </summary>
    public class CustomerDisplayBroadcaster : RemoteDisplayBroadcaster

    {
        /// <summary>
        /// Broadcasts on CustomerDisplayServer.BroadcastPortNumber, the port the finder listens on,
        /// so the finder hears this device.
        /// </summary>
        public CustomerDisplayBroadcaster(Guid deviceId)
            : base(CustomerDisplayServer.BroadcastPortNumber, CustomerDisplayServer.BroadcastClientType, deviceId)
        {
        }
    }
}
