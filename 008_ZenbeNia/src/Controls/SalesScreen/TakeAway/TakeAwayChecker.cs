/*
 * Polls the take-away queue count every 10 seconds on the given dispatcher. Each fetch runs on the
 * thread pool, and the result is assigned back on the dispatcher thread, where setting Count
 * raises CountChanged. Start resets Count and raises the event even when take-away is disabled.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;

namespace ZenbeNia.Controls.SalesScreen.TakeAway {
    internal class TakeAwayChecker {
        private Dispatcher _dispatcher;
        private DispatcherTimer _dt;
        private bool _checking;
        private TakeAwayQueueCount _count = new TakeAwayQueueCount();

        public TakeAwayChecker( Dispatcher dispatcher ) {
            _dispatcher = dispatcher;
        }

        public TakeAwayQueueCount Count {
            get => _count;
            private set {
                _count = value;
                CountChanged?.Invoke( this, new EventArgs() );
            }
        }

        public event EventHandler CountChanged;

        internal void Start() {
            Stop();
            Count = new TakeAwayQueueCount();

            if ( TakeAwayManager.IsEnabled == false ) {
                return;
            }

            if ( _dt != null ) return;

            // Checks immediately instead of waiting for the first 10-second tick.
            Check();

            _dt = new DispatcherTimer( TimeSpan.FromSeconds( 10 ), DispatcherPriority.Normal, ( s, e ) => {
                Check();
            }, _dispatcher );

            _dt.Start();
        }

        internal void Stop() {
            _dt?.Stop();
            _dt = null;
        }

        internal void Check() {
            // Skips ticks while a fetch is still running, so fetches never overlap.
            if ( _checking || TakeAwayManager.IsEnabled == false ) return;

            _checking = true;

            ThreadPool.QueueUserWorkItem( ( o ) => {
                try {
                    var count = TakeAwayClient.GetItemQueueCount();

                    // Marshalled so CountChanged handlers run on the dispatcher thread.
                    _dispatcher.Invoke( () => {
                        Count = count;
                    } );
                }
                catch ( Exception ex ) {
                    // A failed fetch is logged and leaves Count unchanged.
                    Log.Exception( "GetItemQueueCount", ex );
                }
                finally {
                    // Runs whether or not the fetch succeeded, so later checks are not blocked.
                    _checking = false;
                }
            } );
        }
    }
}
