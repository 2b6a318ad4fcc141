/*
 * Passes CustomerDisplayServer.BroadcastPortNumber to its RemoteDisplayBroadcastReceiver base, the
 * same port CustomerDisplayBroadcaster gives its base.
 */
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;

namespace ZenbeNia.CustomerDisplay.Model2.Logic
{
    public class CustomerDisplayFinder : RemoteDisplayBroadcastReceiver
    {
        public CustomerDisplayFinder() : base(CustomerDisplayServer.BroadcastPortNumber)
        {
        }
    }
}
