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
        /// The literal 20003 has to stay equal to CustomerDisplayServer.BroadcastPortNumber, or the
        /// finder will not hear this device.
        /// </summary>
        public CustomerDisplayBroadcaster(Guid deviceId)
            : base(20003, CustomerDisplayServer.BroadcastClientType, deviceId)
        {
        }
    }
}
