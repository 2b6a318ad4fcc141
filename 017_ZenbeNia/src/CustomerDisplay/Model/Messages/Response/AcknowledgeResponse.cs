/*
 * Positive reply matched to a queued message by Id. Its JSON body also carries the replying
 * device's id.
 */
using ZenbeNia.RemoteDisplay.Model;
using System;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Response
{
    public class AcknowledgeResponse : Message
    {
        public const string CommandKey = "ACK";
        public override string Command => CommandKey;
        public Guid DeviceId { get; set; }
    }
}
