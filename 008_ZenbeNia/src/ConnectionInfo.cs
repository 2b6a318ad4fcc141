/*
 * Tracks whether the API is reachable by pinging it from one background thread and publishing
 * changes through HasConnection and StatusChanged. The thread counts a shared seconds value down
 * once per second and pings when it reaches zero. A success schedules the next ping in 80 seconds,
 * or 300 with LowSyncRate, while a failure retries after 10. Other code reports web exceptions and
 * API errors through the Process methods, which mark the connection lost and zero the counter so
 * the loop pings again soon.
 */
using System;
using System.Net;
using System.Threading;
using ApiResponse = ZenbeNia.Api.ApiResponse;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Service;

namespace ZenbeNia
{
    public static class ConnectionInfo
    {
        private static Thread _checkThread;
        /// <summary>
        /// Volatile because the check thread and callers of the Process methods write it from
        /// different threads; its starting value 0 makes the first loop pass ping at once.
        /// </summary>
        private static volatile int _checkSeconds;

        public static bool HasConnection { get; private set; }

        public static event EventHandler StatusChanged;

        public static void Start()
        {
            // A second Start does nothing once the thread exists; the background flag lets the
            // process exit without stopping this endless loop.
            if (_checkThread != null) return;

            _checkThread = new Thread(CheckForConnectionThread);
            _checkThread.IsBackground = true;
            _checkThread.Name = "Connection Check";
            _checkThread.Start();
        }

        private static void CheckForConnectionThread()
        {
            while (true)
            {
                _checkSeconds--;
                if (_checkSeconds <= 0)
                {
                    // Example: a successful ping without LowSyncRate sets 80, so the next ping
                    // comes about 80 one-second sleeps later.
                    if (CheckForConnection())
                    {
                        var delay = Legacy.BusinessLogic.Settings.LocalSettings.Values.LowSyncRate ? 5 * 60 : 80;
                        _checkSeconds = delay;
                    }
                    else
                    {
                        _checkSeconds = 10;
                    }
                }
                Thread.Sleep(1000);
            }
        }

        private static bool CheckForConnection()
        {
            try
            {
                // this will fail if there is no connection
                var result = ApiDelegate.Ping();

                // check for 1000920 : We could not find a registered till with that token !
                // the till is not registered so reset the cached URL
                if (result == 1000920.ToString())
                {
                    // This path also sets the counter to 0, but the loop then overwrites it with
                    // 10 because false is returned.
                    ProcessApiError(ApiResponse.ApiError.ApiUrlNotFound);
                    OnRequestFailure();
                    return false;
                }

                // set connected regardless of result
                OnRequestSuccess();

                // return positive result
                return true;
            }
            catch
            {
                // if we got here the connection must have failed
                OnRequestFailure();

                // return failure
                return false;
            }
        }

        internal static void ProcessWebException(WebException webEx)
        {
            OnRequestFailure();
            // Zero means the loop's next decrement goes to -1, so it pings after at most one
            // second's sleep.
            _checkSeconds = 0;
        }

        internal static void ProcessApiError(ApiResponse.ApiError apiError)
        {
            // we use a switch statement to decipher 
            // if the specific error should affect connectivity
            switch (apiError)
            {
                // Only ApiUrlNotFound affects connectivity; any other error value is ignored.
                case ApiResponse.ApiError.ApiUrlNotFound:

                    OnRequestFailure();

                    // force the connection check now
                    _checkSeconds = 0;

                    break;
            }
        }

        internal static void ProcessApiError(ApiException apiException)
        {
            if (apiException == null) return;
            ProcessApiError(apiException.ApiError);
        }

        internal static void ProcessException(Exception exception)
        {
            // we only have logic for WebExceptions
            if (exception is WebException)
            {
                ProcessWebException((WebException)exception);
            }
        }

        internal static void ProcessError(Api.StaffLogin.LoginResult result)
        {
            // exceptions
            if (result.Error != null && result.Error is WebException)
                ProcessWebException((WebException)result.Error);

            // api error
            if (result.ApiError != null)
                ProcessApiError(result.ApiError);
        }

        private static void OnRequestSuccess()
        {
            // Comparing with the old value makes StatusChanged fire only on a real transition, not
            // on every ping.
            var original = HasConnection;
            HasConnection = true;
            if (HasConnection != original)
                OnStatusChanged();
        }

        private static void OnRequestFailure()
        {
            var original = HasConnection;
            HasConnection = false;
            if (HasConnection != original)
                OnStatusChanged();
        }

        private static void OnStatusChanged()
        {
            if (StatusChanged == null) return;
            // The sender is the new boxed HasConnection value, and handlers run on whichever
            // thread changed the status, often the check thread.
            StatusChanged(HasConnection, new EventArgs());
        }
    }
}
