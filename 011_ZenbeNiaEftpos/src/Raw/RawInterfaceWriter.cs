/*
 * Queues outgoing byte arrays and sends them in order through one raw EFTPOS interface on
 * background tasks. Each Write enqueues its data and starts a processing task. A one-slot
 * semaphore lets only one task drain the queue at a time, and the finally block restarts
 * processing if items remain after a drain. Stop sets a flag, after which nothing more is sent.
 */
using System.Collections.Concurrent;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Raw
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    internal class RawInterfaceWriter
    {
        readonly ConcurrentQueue<byte[]> _queue;
        readonly SemaphoreSlim _semaphore;
        readonly IRawEftposInterface _eftposInterface;
        readonly ILogger _logger;
        bool _isSending;
        bool _stopRequested;

        public RawInterfaceWriter(IRawEftposInterface eftposInterface, ILogger logger)
        {
            _queue = new ConcurrentQueue<byte[]>();
            _semaphore = new SemaphoreSlim(1, 1);
            _eftposInterface = eftposInterface;
            _logger = logger;
        }

        public void Write(byte[] data)
        {
            if (data == null || data.Length == 0)
                throw new ArgumentException("Data cannot be null or empty.", nameof(data));

            _queue.Enqueue(data);
            Task.Run(() => ProcessQueue());
        }

        private async Task ProcessQueue()
        {
            if (!_isSending)
            {
                await _semaphore.WaitAsync();
                try
                {
                    _isSending = true;

                    // The stop check comes after dequeuing, so the item taken when Stop is seen is
                    // dropped rather than sent.
                    while (_queue.TryDequeue(out var data))
                    {
                        if (_stopRequested)
                            break;

                        _eftposInterface.Send(data);
                    }
                }
                catch (Exception e)
                {
                    // A send failure ends this drain; the remaining items stay queued, and the
                    // finally block schedules another attempt.
                    _logger.Exception("Failed to write", e);
                }
                finally
                {
                    _isSending = false;
                    if (_semaphore.CurrentCount == 0)
                        _semaphore.Release();
                    if (!_queue.IsEmpty && !_stopRequested)
                        Task.Run(() => ProcessQueue());
                }
            }
        }

        public void Stop()
        {
            _stopRequested = true;
        }
    }
}
