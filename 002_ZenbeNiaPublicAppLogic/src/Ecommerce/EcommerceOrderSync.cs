/*
 * Polls the ecommerce service on a timer for new-order counts, shipping options and in-store
 * pickup details, and tracks online status from whether each poll succeeds. A looping alert sound
 * plays when the count rises. An optional second timer accepts new non-table orders automatically
 * and recalls each linked sale. Enabled, the refresh rate and the sound and auto-accept switches
 * persist in settings. Initialize loads them and starts polling, and EnsureFirstSync kicks off the
 * first poll and auto-accept.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.AppLogic.Ecommerce
{
    public class EcommerceOrderSync : IEcommerceOrderSync, IForgets
    {
        /// <summary>
        /// Refresh rates below this many seconds are raised to it and saved back, so the poll timer
        /// never fires more often than every 5 seconds.
        /// </summary>
        public const int MinRefreshRate = 5;
        private const int DefaultRefreshRate = 15;
        private const string RefreshRateSettingsKey = "Ecommerce_RefreshRateSeconds";
        private const string EnabledSettingsKey = "Ecommerce_Enabled";

        private readonly ISettings _settings;
        private readonly IEcommerceApiFunctions _ecommerceApiFunctions;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly ISoundPlayer _soundPlayer;
        private readonly IUserSession _userSession;
        private readonly ILogger _log = LogManager.Get<EcommerceOrderSync>();

        /// <summary>
        /// Seconds between polls; it also sets the auto-accept period, but only at the moment that
        /// timer is created.
        /// </summary>
        private int _refreshRate;
        private bool _enabled;
        private Timer _timer;
        private Timer _autoAcceptTimer;
        private bool _playingSound;
        private byte[] _soundBytes;
        /// <summary>
        /// Guards RunAutoAccept so overlapping timer ticks do not accept the same orders twice.
        /// </summary>
        private bool _runningAutoAccept;

        public event Action SyncComplete;
        public event Action NewOrdersChanged;
        public event Action OnlineChanged;
        public event Action<EcommerceOrder, Sale> AutoAcceptedOrder;

        public bool IsOnline { get; private set; }
        public bool IsSyncing { get; private set; }
        public bool HasNewOrders => NewOrderCount > 0;
        public int NewOrderCount { get; private set; }
        public int[] ShippingMethods { get; private set; }
        public bool InStorePickup { get; private set; }
        public int InStorePickupWaitTime { get; private set; }
        public ShippingMethodScheduling InStorePickupSchedule { get; private set; }

        public int RefreshRateSeconds
        {
            get => _refreshRate;
            set => SetRefreshRate(value);
        }

        public bool PlayNewOrderSound
        {
            get => _settings.GetBool("PlayNewOrderSound", true);
            set => _settings.Save("PlayNewOrderSound", value);
        }

        public bool Enabled
        {
            get => _enabled;
            set => SetEnabled(value);
        }

        public bool HasDoneFirstSync { get; private set; }

        public bool IsRunningAutoAccept => _runningAutoAccept;

        /// <summary>
        /// Defaults to on when never saved, and saving it immediately starts or stops the
        /// auto-accept timer.
        /// </summary>
        public bool AutoAccept
        {
            get => _settings.GetBool("EcommerceAutoAccept", true);
            set
            {
                _settings.Save("EcommerceAutoAccept", value);
                RefreshAutoAccept();
            }
        }

        public EcommerceOrderSync(ISettings settings,
            IEcommerceApiFunctions ecommerceApiFunctions,
            IApiFunctionsAsync apiFunctionsAsync,
            ISoundPlayer soundPlayer,
            IUserSession userSession)
        {
            _settings = settings;
            _ecommerceApiFunctions = ecommerceApiFunctions;
            _apiFunctionsAsync = apiFunctionsAsync;
            _soundPlayer = soundPlayer;
            _userSession = userSession;
        }

        /// <summary>
        /// Auto-accept runs only while ecommerce is enabled and AutoAccept is set; otherwise its
        /// timer is disposed.
        /// </summary>
        private void RefreshAutoAccept()
        {
            if (!_enabled)
            {
                StopAutoAccept();
                return;
            }

            if (!AutoAccept)
            {
                StopAutoAccept();
                return;
            }

            StartAutoAccept();
        }

        private void StartAutoAccept()
        {
            if (_autoAcceptTimer != null)
                return;

            // Due time 0 runs the first check immediately. With the default 15 seconds it then
            // repeats every 15000 ms. A refresh-rate change later does not rebuild this timer.
            _autoAcceptTimer = new Timer(RunAutoAccept, null, 0, (RefreshRateSeconds * 1000));
        }

        private async void RunAutoAccept(object state)
        {
            try
            {
                if (_runningAutoAccept)
                    return;

                // The count comes from the last Sync, so a tick that lands before the first poll
                // finishes finds 0 and does nothing.
                if (NewOrderCount == 0)
                    return;

                // Recalling a sale needs a signed-in session, so ticks are skipped while nobody is
                // logged in.
                if (_userSession.CurrentSession == null)
                    return;

                _runningAutoAccept = true;

                try
                {
                    // Get all new orders
                    var result = await _ecommerceApiFunctions.GetOrdersAsync(EcommerceOrderState.New, EcommerceOrdersSort.DateAsc);
                    if (result?.Orders == null)
                        return;

                    // Accept them all
                    foreach (var order in result.Orders)
                    {
                        _log.Info($"Auto accepting order {order.Id} / {order.SaleId}");

                        // Table orders are left for manual handling; the one-second pause keeps
                        // the loop's pacing the same as for accepted orders.
                        if (order.TableId != null)
                        {
                            _log.Info($"Skipping auto-accept for table order {order.Id} / {order.SaleId}");
                            await Task.Delay(1000);
                            continue;
                        }

                        // Get the sale linked to the order
                        var sale = await _apiFunctionsAsync.RecallByIdStrict(_userSession.CurrentSession, order.SaleId);

                        // Update the state to accepted
                        await _ecommerceApiFunctions.UpdateStateAsync(order, EcommerceOrderState.Accepted);

                        // Wait a bit to let the changes propagate into Sync Service
                        await Task.Delay(1000);


                        // The local count is decremented per order so listeners update at once;
                        // the Sync below then replaces it with the server's figure.
                        NewOrderCount--;
                        SyncComplete?.Invoke();
                        NewOrdersChanged?.Invoke();
                        AutoAcceptedOrder?.Invoke(order, sale);
                    }

                    Sync();
                }
                catch (Exception x)
                {
                    _log.Exception("Error in StartAutoAccept timer", x);
                }
                finally
                {
                    _runningAutoAccept = false;
                }
            }
            catch { }
        }

        private void StopAutoAccept()
        {
            _autoAcceptTimer?.Dispose();
            _autoAcceptTimer = null;
        }

        /// <summary>
        /// Runs synchronously on whichever thread calls it, usually a pool thread through Task.Run.
        /// IsSyncing drops overlapping calls rather than queueing them.
        /// </summary>
        internal void Sync()
        {
            if (IsSyncing)
                return;

            try
            {
                IsSyncing = true;

                var result = _ecommerceApiFunctions.Sync();

                // A null shipping list becomes an empty array, so readers of ShippingMethods never
                // see null after a successful poll.
                ShippingMethods = result.ShippingMethods ?? Array.Empty<int>();
                InStorePickup = result.InStorePickup;
                InStorePickupWaitTime = result.InStorePickupWaitTime;
                InStorePickupSchedule = result.InStorePickupSchedule;

                // Only a rise triggers the sound: for example, going from 2 to 3 new orders plays
                // it, while going from 3 to 2 or staying at 3 does not.
                if (result.New > NewOrderCount)
                    PlaySound();

                if (NewOrderCount != result.New)
                    NewOrderCount = result.New;

                SetOnlineStatus(true);

                SyncComplete?.Invoke();

                // Set only after a successful poll, so EnsureFirstSync keeps retrying until one
                // call to the service succeeds.
                HasDoneFirstSync = true;
            }
            catch (Exception x)
            {
                // Any failure, including a null result, marks the service offline; the previous
                // counts and shipping data are kept.
                _log.Exception("Ecommerce Sync", x);
                SetOnlineStatus(false);
            }
            finally
            {
                IsSyncing = false;
            }
        }

        private void PlaySound()
        {
            // A sound loop already running is not started twice, and the PlayNewOrderSound setting
            // (default on) can silence it.
            if (_playingSound || !PlayNewOrderSound)
                return;

            // We don't need blocking because we just play a static sound.
            Task.Run(PlaySoundTask);
        }

        public void StopSound()
        {
            // The loop notices the cleared flag only after its current four-second delay, so one
            // more play never follows but the task may linger up to 4 seconds.
            _playingSound = false;
        }

        private async void PlaySoundTask()
        {
            try
            {
                _playingSound = true;

                while (_playingSound)
                {
                    // The embedded WAV is read once and cached for every later play.
                    _soundBytes = _soundBytes ?? GetSoundBytes();
                    _soundPlayer.Play(_soundBytes, "waiting-ecommerce-order.wav");
                    await Task.Delay(4000);
                }
            }
            catch (Exception x)
            {
                _log.Exception("PlaySoundTask", x);
            }
        }

        private static byte[] GetSoundBytes()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource is matched by name suffix because manifest names carry the assembly's
            // namespace prefix.
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith("waiting-ecommerce-order.wav"));

            if (string.IsNullOrEmpty(resourceName))
                throw new Exception("Failed to find sound resource file.");

            using (var resourceStream = assembly.GetManifestResourceStream(resourceName))
            {
                if (resourceStream == null)
                    throw new Exception("Failed to load sound resource file.");

                var buffer = new byte[resourceStream.Length];
                resourceStream.Read(buffer, 0, buffer.Length);

                return buffer;
            }
        }

        private void SetOnlineStatus(bool status)
        {
            // OnlineChanged fires only on an actual transition, not on every poll.
            if (IsOnline == status)
                return;

            IsOnline = status;
            OnlineChanged?.Invoke();
        }

        private void RefreshTimer()
        {
            // Example: a stored rate of 3 becomes 5 and is saved before the timer is rebuilt.
            if (_refreshRate < MinRefreshRate)
            {
                _refreshRate = MinRefreshRate;
                _settings.Save(RefreshRateSettingsKey, _refreshRate);
            }

            _timer?.Dispose();
            _timer = null;

            // The due time equals the period, so the first poll comes one full interval after
            // (re)creation; the immediate first poll comes from EnsureFirstSync instead.
            if (Enabled)
                _timer = new Timer(TimerTick, null, (RefreshRateSeconds * 1000), (RefreshRateSeconds * 1000));
        }

        private void TimerTick(object state)
        {
            // Sync is pushed to the thread pool so a slow service call does not hold the timer
            // callback.
            Task.Run(Sync);
        }

        private void SetRefreshRate(int value)
        {
            _refreshRate = value;
            RefreshTimer();
        }

        private void SetEnabled(bool value)
        {
            // Changing the value persists it, rebuilds the poll timer and starts or stops
            // auto-accept; setting the same value again does nothing.
            if (_enabled == value)
                return;

            _enabled = value;
            _settings.Save(EnabledSettingsKey, _enabled);
            RefreshTimer();
            RefreshAutoAccept();
        }

        /// <summary>
        /// Unlike the property setter, this also saves the rate, storing it after any clamping done
        /// in RefreshTimer.
        /// </summary>
        public void UpdateRefreshRate(int refreshRate)
        {
            SetRefreshRate(refreshRate);
            _settings.Save(RefreshRateSettingsKey, _refreshRate);
        }

        public void Initialize()
        {
            // Assigns the fields directly, so nothing is saved and auto-accept is not started
            // here; that happens through EnsureFirstSync or the property setters.
            _refreshRate = _settings.GetInt(RefreshRateSettingsKey, DefaultRefreshRate);
            _enabled = _settings.GetBool(EnabledSettingsKey, false);

            RefreshTimer();
        }

        public void Forget()
        {
            // Going through the property saves false, disposes the poll timer and stops
            // auto-accept.
            Enabled = false;
        }

        public void EnsureFirstSync()
        {
            // After one successful poll this returns early, so later calls no longer refresh
            // auto-accept.
            if (!Enabled || HasDoneFirstSync || IsSyncing)
                return;

            // The poll runs in the background while auto-accept is started right away, so the two
            // can overlap on the first tick.
            Task.Run(Sync);

            RefreshAutoAccept();
        }
    }
}
