/*
 * Repeats UDP messages until they are answered. Send writes a message at once and keeps it in a
 * locked queue. A background loop rewrites the message at the head of the queue every second, and
 * Handle removes it when an ACK or NACK with the same Id comes back. Stop clears the queue and
 * lets the loop exit on its next pass.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.CustomerDisplay.Model.Messages.Response;
using ZenbeNia.RemoteDisplay.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    internal class UdpMessageResender
    {
        private bool _started;
        private UdpMessageWriter _writer;

        public event EventHandler QueueChange;

        public int QueueCount => _queue.Count;
        public string LastError { get; private set; }

        public UdpMessageResender(UdpMessageWriter writer)
        {
            _writer = writer;
        }

        public void Start()
        {
            if (_started)
            {
                throw new InvalidOperationException("Already started");
            }
            _started = true;
            Task.Run(ResendThread);
        }

        public void Stop()
        {
            if (_started == false)
            {
                throw new InvalidOperationException("Not started");
            }
            _started = false;
            _queue?.Clear();
            OnQueueChange();
        }

        private void OnQueueChange()
        {
            QueueChange?.Invoke(this, EventArgs.Empty);
        }

        private readonly object _lock = new object();
        /// <summary>
        /// The list is kept in send order. Only the head is resent, so later items wait until
        /// earlier ones are answered or cleared.
        /// </summary>
        private List<MessageQueueItem> _queue = new List<MessageQueueItem>();
        /// <summary>
        /// Holds the message as object together with its type, so resends go through Write(object)
        /// and clearing can match on type.
        /// </summary>
        private class MessageQueueItem
        {
            public object message { get; set; }
            public Type messageType { get; set; } 
            public int id { get; set; }
        }

        public void Send<T>(T message)
            where T : UdpResendMessage
        {
            lock (_lock)
            {
                // Ids must be unique within the queue, because replies are matched to queued
                // messages only by Id.
                if (_queue.Any(m => m.id == message.Id))
                {
                    throw new Exception($"Message with ID {message.Id} already in queue");
                }

                // Remove similar messages first
                var messageType = typeof(T);
                // Matching uses typeof(T), the type at the call site. With the flag set, older
                // queued messages of that type are dropped; for example, queue [A1, B2] plus a new
                // A3 becomes [B2, A3].
                if (message.ClearsResendQueue)
                {
                    _queue.RemoveAll(t => t.messageType == messageType);
                }

                _queue.Add(new MessageQueueItem
                {
                    id = message.Id,
                    messageType = messageType,
                    message = message
                });
                OnQueueChange();
            }
            // The first write happens here, outside the lock. A write error reaches the caller
            // while the item stays queued for the resend loop.
            _writer.Write(message);
        }

        private async Task ResendThread()
        {
            while (_started)
            {
                MessageQueueItem item = null;
                lock (_lock)
                {
                    item = _queue.FirstOrDefault();
                }
                if (item != null)
                {
                    try
                    {
                        _writer.Write(item.message);
                        // LastError reflects only the latest resend attempt and is cleared by any
                        // successful write.
                        LastError = null;
                    }
                    catch (Exception err)
                    {
                        LastError = err.Message;
                    }
                }
                await Task.Delay(1000);
            }
        }

        /// <summary>
        /// Returns true only when the reply matched a queued Id. UdpClientBase then consumes the
        /// reply instead of raising MessageReceived.
        /// </summary>
        public bool Handle(Message message)
        {
            if (message is AcknowledgeResponse ||
                message is NotAcknowledgedResponse)
            {
                lock (_lock)
                {
                    if (_queue.Any(m => m.id == message.Id))
                    {
                        _queue.RemoveAll(q => q.id == message.Id);
                        OnQueueChange();
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
