using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace RenviLor.MasterX
{
    /// <summary>
    /// One message between tills: the type as a 4-byte int, the length of the body as a 4-byte int, then the
    /// body, the JSON of the data in UTF-8 (empty when there is no data); the framing of the current till's
    /// MasterX, so either till can serve the other.
    /// </summary>
    internal static class MasterMessage
    {
        internal static void SendMessage(Stream stream, MasterMessageType type, object data)
        {
            var body = data == null ? new byte[0] : Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data));
            var message = new byte[8 + body.Length];
            BitConverter.GetBytes((int)type).CopyTo(message, 0);
            BitConverter.GetBytes(body.Length).CopyTo(message, 4);
            body.CopyTo(message, 8);
            stream.Write(message, 0, message.Length);
            stream.Flush();
        }

        /// <summary>Null when the other end closed before sending anything.</summary>
        internal static Tuple<MasterMessageType, string> ReadMessage(Stream stream)
        {
            var header = new byte[8];
            if (!ReadFully(stream, header, true)) return null;
            var body = new byte[BitConverter.ToInt32(header, 4)];
            ReadFully(stream, body, false);
            return Tuple.Create((MasterMessageType)BitConverter.ToInt32(header, 0), Encoding.UTF8.GetString(body));
        }

        private static bool ReadFully(Stream stream, byte[] buffer, bool emptyAllowed)
        {
            var offset = 0;
            while (offset < buffer.Length)
            {
                var read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read == 0)
                {
                    if (offset == 0 && emptyAllowed) return false;
                    throw new EndOfStreamException("Connection closed in the middle of a message");
                }
                offset += read;
            }
            return true;
        }
    }
}
