/*
 * A ping request under the "PING" key. It derives from Message, so it has no resend-queue setting.
 */
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Request
{
    public class PingRequest : Message
    {
        public const string CommandKey = "PING";

        public override string Command { get; } = CommandKey;
    }
}
