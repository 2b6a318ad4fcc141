/*
 * A response under the "PONG" key that reports whether the device is paired and gives its device
 * id.
 */
using System;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Response
{
    public class PingResponse : Message
    {
        public const string CommandKey = "PONG";

        public override string Command { get; } = CommandKey;

        public bool IsPaired { get; set; }

        public Guid DeviceId { get; set; }
    }
}
