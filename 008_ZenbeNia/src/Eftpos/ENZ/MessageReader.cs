using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace ZenbeNia.Eftpos.ENZ
{
    // message reader to deal with received data

    // data format
    // any single byte  8 bits  ack or nak
    // S-T-X N-bytes E-T-X B-C-C

    // block check character BCC last byte of message, the accumulated result of the exclusive or of each byte after the start byte, including the end byte

    // you can't guarantee you will get the response of the whole message at once
    // so put it into a buffer until the whole thing is there

    public class MessageReader
    {
        /// <summary>
        /// Bytes requested per socket read; a full chunk means more may be waiting, so reading
        /// continues.
        /// </summary>
        private const int BufferSize = 10;
        private readonly NetworkStream _ns;
        private readonly List<byte> _readBuffer = new List<byte>();

        public MessageReader(NetworkStream ns)
        {
            _ns = ns;
        }

        /// <summary>
        /// Returns null and consumes nothing when fewer than length bytes are buffered, so a
        /// partial frame stays buffered until the rest arrives.
        /// </summary>
        public byte[] ReadBuffer(int length)
        {
            ReadFromSocket();

            if (_readBuffer.Count < length)
            {
                return null;
            }

            var result = _readBuffer.GetRange(0, length).ToArray();
            _readBuffer.RemoveRange(0, length);

            return result;
        }


        /// <summary>
        /// Drains whatever the stream has ready into _readBuffer without blocking. It stops when
        /// DataAvailable is false or a read returns less than a full chunk.
        /// </summary>
        private void ReadFromSocket()
        {
            var b = new byte[BufferSize];
            int bytesRead;

            do
            {
                if (!_ns.DataAvailable)
                {
                    return;
                }

                bytesRead = _ns.Read(b, 0, BufferSize);

                if (bytesRead > 0)
                {
                    _readBuffer.AddRange(b.Take(bytesRead));
                }

            } while (bytesRead >= BufferSize && bytesRead > 0);
        }


        /// <summary>
        /// Returns a single ACK (6) or NAK (21) byte, the payload of a complete, BCC-checked frame,
        /// or null when no complete frame is buffered yet.
        /// </summary>
        public byte[] ReadData()
        {
            ReadFromSocket();
            if (_readBuffer.Count > 0)
            {
                // ACK and NAK are only recognised at the front of the buffer, and exactly one byte
                // is consumed for them.
                if (_readBuffer[0] == 6)
                {
                    ReadBuffer(1);
                    return new byte[] { 6 };
                }

                if (_readBuffer[0] == 21)
                {
                    ReadBuffer(1);
                    return new byte[] { 21 };
                }
            }

            var stxPos = _readBuffer.IndexOf(2);
            var etxPos = _readBuffer.IndexOf(3);

            // A frame is complete only once the BCC byte after ETX has also arrived.
            if (stxPos == -1 || etxPos == -1 || etxPos + 2 > _readBuffer.Count)
            {
                return null;
            }

            // The frame runs from index 0 through ETX plus one BCC byte. STX must therefore be
            // first, or the check below throws.
            var length = etxPos + 2;
            var data = ReadBuffer(length);
            if (data.Length < length) throw new Exception("Read data doesn't match expected data length");

            if (data[0] != 2) throw new Exception("Received message not starting with STX");
            if (data[length - 2] != 3) throw new Exception("Received message not ending with ETX");
            var hash = data[length - 1];

            // The payload excludes STX, ETX and BCC, hence three bytes fewer.
            var mydata = new byte[length - 3];
            Array.Copy(data, 1, mydata, 0, mydata.Length);

            if (hash != Hash(mydata)) throw new Exception("Received message failed hash check");

            return mydata;
        }

        /// <summary>
        /// XOR of the payload, then XOR with ETX (3), equals the BCC over everything after STX.
        /// Example: payload 0x41,0x42 gives 0x03, and ^3 gives 0x00.
        /// </summary>
        private byte Hash(IEnumerable<byte> bytes)
        {
            return (byte)(bytes.Aggregate<byte, byte>(0, (current, b) => (byte)(current ^ b)) ^ 3);
        }
    }
}
