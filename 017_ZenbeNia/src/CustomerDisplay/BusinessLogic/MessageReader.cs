/*
 * Cuts framed messages out of a shared ByteArrayBuffer. A frame is a header line "command id size"
 * ending in CRLF, followed by exactly size bytes of UTF-8 JSON, and the command picks the target
 * type through MessageMap. Callers loop on Read: each true result consumes one frame and exposes
 * it through Message, and false means more bytes are needed.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    internal class MessageReader
    {
        private readonly ByteArrayBuffer _buffer;
        private readonly MessageMap _messageMap;
        public Message Message { get; private set; }

        public MessageReader(ByteArrayBuffer buffer, MessageMap messageMap)
        {
            _buffer = buffer;
            _messageMap = messageMap;
        }

        /// <summary>
        /// Returns true for every complete frame consumed, even one that failed to parse; in that
        /// case Message is null. Header lines that fail validation are dropped and the scan
        /// continues with the next line.
        /// </summary>
        public bool Read()
        {
            while (_buffer.Size > 0)
            {
                var newLineIndex = _buffer.IndexOf(new byte[] { 13, 10 });
                if (newLineIndex == -1)
                {
                    Message = null;
                    return false;
                }

                var header = GetHeader(newLineIndex);
                if (header == null)
                {
                    _buffer.Clear(newLineIndex + 2);
                    Message = null;
                    continue;
                }

                // Waits until the whole payload has arrived. For example, header "ACK 7 20" is 8
                // bytes, so newLineIndex is 8 and the frame needs 10 + 20 = 30 bytes held;
                // otherwise the partial frame stays in the buffer for the next read.
                if (header.Value.payloadSize > _buffer.Size - (newLineIndex + 2))
                {
                    Message = null;
                    return false;
                }
                var totalRequired = newLineIndex + 2/* Size of \r\n */ + header.Value.payloadSize;

                try
                {
                    var payload = _buffer.GetBytes(newLineIndex + 2, header.Value.payloadSize);
                    var payloadText = Encoding.UTF8.GetString(payload.ToArray());
                    Message = ParseMessage(header.Value.command, header.Value.messageId, payloadText);
                }
                catch (Exception) 
                {
                    Message = null;
                }
                finally
                {
                    // Consumes the frame whether or not parsing succeeded, so a bad payload cannot
                    // hold back the frames behind it.
                    _buffer.Clear(totalRequired);
                }

                return true; 
            }

            return false;
        }

        private Message ParseMessage(string command, int id, string payloadText)
        {            
            if (!_messageMap.ContainsKey(command))
            {
                // Robot, we don't understand your language
                throw new NotImplementedException($"Unrecognised command {command}");
            }
            var message = (Message)JsonConvert.DeserializeObject(payloadText, _messageMap.Get(command));
            message.Id = id;
            return message;
        }

        /// <summary>
        /// Returns null unless the line splits on single spaces into exactly three parts: a
        /// non-empty command, an integer id and a non-negative size.
        /// </summary>
        public (string command, int messageId, int payloadSize)? GetHeader(int newLineIndex)
        {
            var headerParts = Encoding.UTF8.GetString(_buffer.GetBytes(newLineIndex).ToArray()).Split(' ');
            if (headerParts.Length != 3)
            {
                return null;
            }

            var cmd = headerParts[0];
            if (string.IsNullOrEmpty(cmd))
            {
                return null;
            }

            if (!int.TryParse(headerParts[1], out int messageId))
            {
                return null;
            }
            if (!int.TryParse(headerParts[2], out int payloadSize) || payloadSize < 0)
            {
                return null;
            }

            return (cmd, messageId, payloadSize);
        }
    }
}
