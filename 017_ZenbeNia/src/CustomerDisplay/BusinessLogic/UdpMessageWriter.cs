/*
 * Sends framed messages as single UDP datagrams to one fixed host and port. It uses
 * MessageEncoding's header-plus-JSON format, which MessageReader parses.
 */
using Newtonsoft.Json;
using ZenbeNia.RemoteDisplay.Model;
using System;
using System.Net.Sockets;
using System.Text;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    public class UdpMessageWriter
    {
        private readonly UdpClient _client;
        private readonly string _target;
        private readonly int _port;

        public UdpMessageWriter(UdpClient client, string target, int port)
        {
            _client = client;
            _target = target;
            _port = port;
        }

        public void Write<T>(T message) where T : Message
        {
            var payload = MessageEncoding.Encode(message.Command, message.Id, message);
            _client.Send(payload, payload.Length, _target, _port);
        }

        /// <summary>
        /// Lets a caller holding an untyped reference, such as the resend queue, send a message.
        /// Any object not derived from Message throws InvalidCastException.
        /// </summary>
        public void Write(object message)
        {
            if (message is Message msg)
            {
                var payload = MessageEncoding.Encode(msg.Command, msg.Id, message);
                _client.Send(payload, payload.Length, _target, _port);
                return;
            }

            throw new InvalidCastException();
        }
    }

    internal static class MessageEncoding
    {
        /// <summary>
        /// Builds "command id length" plus CRLF, followed by the UTF-8 JSON body; length counts
        /// bytes, not characters. Command and Id are ignored by JSON on Message, so they travel
        /// only in the header. For example, a NACK with id 7 serialises to "{}" and becomes "NACK 7
        /// 2\r\n{}".
        /// </summary>
        public static byte[] Encode(string command, int id, object body)
        {
            var payload = JsonConvert.SerializeObject(body);
            var payloadBytes = Encoding.UTF8.GetBytes(payload);
            var header = $"{command} {id} {payloadBytes.Length}\r\n";
            var headerBytes = Encoding.UTF8.GetBytes(header);

            var final = new byte[payloadBytes.Length + headerBytes.Length];
            Buffer.BlockCopy(headerBytes, 0, final, 0, headerBytes.Length);
            Buffer.BlockCopy(payloadBytes, 0, final, header.Length, payloadBytes.Length);

            return final;
        }
    }
}
