/*
 * Reassembles Skyzer frames from a byte stream that arrives in arbitrary chunks. AddData appends
 * to a shared buffer, and Parse consumes as much as it can. Lone ACK or NAK bytes at the front
 * raise their events. A frame of STX, DLE-escaped content, ETX and an LRC byte is checked,
 * unescaped and turned into a message by MessageMap, then raised through MessageReceived. Anything
 * incomplete stays buffered for the next call.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    internal class MessageParser
    {
        private readonly ILogger _logger;

        public event Action<RxMessage> MessageReceived;
        public event Action InvalidMessageReceived;
        public event Action NakReceived;
        public event Action AckReceived;

        /// <summary>
        /// Holds bytes across AddData calls, so a frame split over several reads is completed when
        /// its tail arrives.
        /// </summary>
        private readonly List<byte> _buffer = new List<byte>();

        public MessageParser(ILogger logger)
        {
            _logger = logger;
        }

        internal void AddData(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return;
            }

            _buffer.AddRange(data);
            Parse();
        }

        private void Parse()
        {
            while (_buffer.Count > 0)
            {
                // ACK and NAK are recognised only as the first buffered byte. Other leading bytes
                // stay until a complete frame after them is removed.
                if (_buffer[0] == ControlCharacters.ACK)
                {
                    _buffer.RemoveAt(0);
                    _logger.Debug("Received ACK");
                    OnAckReceived();
                    continue;
                }

                if (_buffer[0] == ControlCharacters.NAK)
                {
                    _buffer.RemoveAt(0);
                    _logger.Debug("Received NAK");
                    OnNakReceived();
                    continue;
                }

                var stxIndex = _buffer.IndexOf(ControlCharacters.STX);
                if (stxIndex == -1) break;

                var etxIndex = FindEndIndex(stxIndex + 1);
                // Waits for more data unless both an ETX and the LRC byte after it are buffered.
                if (etxIndex == -1 || etxIndex + 1 >= _buffer.Count)
                {
                    break;
                }

                // The LRC covers the raw, still-escaped bytes after STX up to and including ETX.
                // For STX 'D' 'x' ETX L, stxIndex 0 and etxIndex 3 give count 3, covering indices
                // 1 to 3.
                var lrc = Encryption.CalculateLRC(_buffer.GetRange(stxIndex + 1, (etxIndex - stxIndex)).ToArray());
                var bufferLrc = _buffer[etxIndex + 1];

                if (lrc != bufferLrc)
                {
                    // Drops everything through the LRC byte, including any junk before STX, so a
                    // bad frame is never parsed twice.
                    _buffer.RemoveRange(0, etxIndex + 2);
                    _logger.Debug($"Invalid message data LRC received, expected {lrc}, received {bufferLrc}");
                    OnInvalidMessageReceived();
                    continue;
                }

                var contentStart = stxIndex + 1;
                var contentLength = etxIndex - contentStart;

                // An empty frame (STX ETX LRC) is removed without raising any event.
                if (contentLength > 0)
                {
                    var payload = ExtractPayload(_buffer.GetRange(contentStart, contentLength));
                    OnMessageReceived(payload);
                }

                _buffer.RemoveRange(0, etxIndex + 2);
            }
        }

        /// <summary>
        /// A DLE makes the following byte literal, so an escaped ETX does not end the frame. A DLE
        /// as the last buffered byte returns -1, which makes Parse wait.
        /// </summary>
        private int FindEndIndex(int startIndex)
        {
            for (var i = startIndex; i < _buffer.Count; i++)
            {
                var c = _buffer[i];

                if (c == ControlCharacters.ETX)
                {
                    return i;
                }

                if (c == ControlCharacters.DLE)
                {
                    i++; // Skip next byte
                }
            }

            return -1;
        }

        /// <summary>
        /// Drops each DLE and keeps the byte after it, so DLE DLE yields one DLE. A DLE as the
        /// final content byte is kept as is.
        /// </summary>
        private byte[] ExtractPayload(List<byte> rawPayload)
        {
            var data = new List<byte>();

            for (var i = 0; i < rawPayload.Count; i++)
            {
                if (rawPayload[i] == ControlCharacters.DLE && i + 1 < rawPayload.Count)
                {
                    i++; // skip DLE
                }

                data.Add(rawPayload[i]);
            }

            return data.ToArray();
        }

        /// <summary>
        /// A failure in MessageMap.FromRaw or in a MessageReceived handler is logged and swallowed,
        /// so Parse still removes the frame. An unknown command code therefore raises no event at
        /// all.
        /// </summary>
        private void OnMessageReceived(byte[] bytes)
        {
            try
            {
                _logger.Debug("Parsing message data: " + ByteHelpers.ByteArrayToString(bytes));

                var message = MessageMap.FromRaw(bytes);

                MessageReceived?.Invoke(message);        
            }
            catch (Exception e)
            {
                _logger.Exception("Invalid message data", e);
            }
        }

        private void OnNakReceived() 
        {
            NakReceived?.Invoke();
        }

        private void OnAckReceived() 
        {
            AckReceived?.Invoke();
        }

        private void OnInvalidMessageReceived() 
        {
            InvalidMessageReceived?.Invoke(); 
        }
    }
}
