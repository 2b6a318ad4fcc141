/*
 * Holds received but unparsed bytes as one array that is replaced on every change. Appends copy
 * into a larger array, consumed bytes are dropped from the front by copying the rest, and IndexOf
 * finds a delimiter so MessageReader can split off frames.
 */
using System;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    internal class ByteArrayBuffer
    {
        private byte[] _buffer = new byte[0];

        public int Size => _buffer.Length;

        /// <summary>
        /// Copies only the first count bytes of data, so a reused read buffer bigger than the
        /// amount received can be passed in. For example, 3 bytes held plus count 5 gives an 8-byte
        /// array with the new data starting at index 3.
        /// </summary>
        public void Append(byte[] data, int count)
        {
            if (count == 0)
            {
                return;
            }

            var newBuffer = new byte[_buffer.Length + count];

            if (_buffer.Length > 0)
            {
                Buffer.BlockCopy(_buffer, 0, newBuffer, 0, _buffer.Length);
            }

            if (count > 0)
            {
                Buffer.BlockCopy(data, 0, newBuffer, _buffer.Length, count);
            }

            _buffer = newBuffer;
        }

        public byte[] GetBytes(int count)
        {
            var res = new byte[count];
            Buffer.BlockCopy(_buffer, 0, res, 0, count);
            return res;
        }

        /// <summary>
        /// Drops the first count bytes, which must lie between 0 and Size. With 10 bytes held and
        /// count 4, the remaining 6 move to index 0.
        /// </summary>
        public void Clear(int count)
        {
            var res = new byte[_buffer.Length - count];
            Buffer.BlockCopy(_buffer, count, res, 0, res.Length);
            _buffer = res;
        }

        public void Clear()
        {
            _buffer = new byte[0];
        }

        public byte[] GetBytes(int start, int count)
        {
            var res = new byte[count];
            Buffer.BlockCopy(_buffer, start, res, 0, count);
            return res;
        }

        /// <summary>
        /// Linear scan that returns the first start index of search, or -1 when there is no match
        /// or search is longer than the held bytes.
        /// </summary>
        public int IndexOf(byte[] search)
        {
            for (var i = 0; i <= _buffer.Length - search.Length; i++)
            {
                var isMatch = true;
                for (var j = 0; j < search.Length; j++)
                {
                    if (_buffer[i + j] != search[j])
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
