/*
 * Runs a TCP listener on all interfaces at the port a subclass supplies and passes each accepted
 * client to OnNewConnection. That call is synchronous on the accept loop, so the next accept waits
 * until it returns. Stop only signals the shared cancellation source; the accept loop itself stops
 * the listener and resets the fields. Errors are recorded in ErrorState and ErrorMessage, and
 * ErrorChanged fires only when they change.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.CustomerDisplay.BusinessLogic.Tcp
{
    public abstract class TcpServerBase
    {
        public event Action ErrorChanged;
        public abstract int PortId { get; }

        public bool ErrorState { get; private set; }
        public string ErrorMessage { get; private set; }

        private TcpListener _listener;
        private CancellationTokenSource _cancellation;

        public abstract void OnNewConnection(TcpClient client, CancellationToken cancellationToken);

        /// <summary>
        /// A failed bind, such as a port already in use, does not throw to the caller. The fields
        /// are reset so Start can be called again, and the error goes to OnError.
        /// </summary>
        public void Start()
        {
            if (_listener != null)
            {
                throw new InvalidOperationException("Already started");
            }

            try
            {
                _listener = new TcpListener(IPAddress.Any, PortId);
                _listener.Start();

                _cancellation = new CancellationTokenSource();

                Task.Run(AcceptThread);
            }
            catch (Exception err)
            {
                _listener?.Stop();
                _listener = null;
                _cancellation = null;
                OnError(err.Message);
            }
        }

        public void Stop()
        {
            if (_cancellation == null)
            {
                throw new InvalidOperationException("Already stopped");
            }

            // Thread will clean it'self
            _cancellation.Cancel();
        }

        private async Task AcceptThread()
        {
            while (true)
            {
                try
                {
                    // Cancelling the token makes WithCancellation throw
                    // OperationCanceledException, which ends the loop quietly. Any other error
                    // ends the loop after being reported through OnError.
                    OnNewConnection(await _listener.AcceptTcpClientAsync().WithCancellation(_cancellation.Token), _cancellation.Token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception err)
                {
                    OnError(err.Message);
                    break;
                }
            }
            _listener.Stop();
            _listener = null;
            _cancellation = null;
        }

        /// <summary>
        /// Fires only when the message text differs or no error was set before, so repeating the
        /// same error raises ErrorChanged once.
        /// </summary>
        protected void OnError(string message)
        {
            var mustFire = ErrorMessage != message || !ErrorState;
            ErrorMessage = message;
            ErrorState = true;

            if (mustFire)
            {
                ErrorChanged?.Invoke();
            }
        }

        public void ClearError()
        {
            var mustFire = ErrorMessage != string.Empty || ErrorState;
            ErrorMessage = string.Empty;
            ErrorState = false;

            if (mustFire)
            {
                ErrorChanged?.Invoke();
            }
        }
    }
}
