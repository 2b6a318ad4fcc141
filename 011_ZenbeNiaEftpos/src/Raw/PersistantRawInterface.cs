/*
 * Keeps a raw EFTPOS interface connected and routes its incoming bytes to a subclass through
 * OnDataReceived. Start and Stop hand the actual connect or disconnect to thread-pool work items,
 * so the caller returns at once. The _started flag turns a repeat start or stop into a no-op, and
 * the _isStarting and _isStopping flags skip queuing while one is already running.
 */
using System;
using System.Threading;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Raw
{
    internal abstract class PersistantRawInterface
    {
        readonly IRawEftposInterface _rawInterface;
        readonly ILogger _logger;
        bool _started;
        bool _isStarting;
        bool _isStopping;

        public PersistantRawInterface(IRawEftposInterface rawInterface, ILogger logger)
        {
            _rawInterface = rawInterface;
            _logger = logger;
        }

        internal void Start()
        {
            if (_isStarting)
                return;

            ThreadPool.QueueUserWorkItem(StartThread);
        }

        void StartThread(object state)
        {
            if (_started)
                return;

            _isStarting = true;

            try
            {
                _rawInterface.Connect();
                _rawInterface.DataReceived += OnDataReceived;
                // Set only after both Connect and the event subscription succeed, so a failed
                // connect leaves the object able to start again.
                _started = true;
            }
            catch (Exception e)
            {
                // Failures are logged rather than thrown, because this runs on a pool thread with
                // no caller to receive them.
                _logger.Exception("Failed to start interface", e);
            }

            _isStarting = false;
        }

        internal void Stop()
        {
            if (_isStopping)
                return;

            ThreadPool.QueueUserWorkItem(StopThread);
        }

        void StopThread(object state)
        {
            if (!_started)
                return;

            _isStopping = true;

            try
            {
                _rawInterface.DataReceived -= OnDataReceived;
                _rawInterface.Disconnect();
                _started = false;
            }
            catch (Exception e)
            {
                _logger.Exception("Failed to stop interface", e);
            }
            _isStopping = false;
        }

        protected abstract void OnDataReceived(byte[] data);
    }
}
