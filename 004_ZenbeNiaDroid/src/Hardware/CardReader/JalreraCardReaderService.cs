/*
 * Polls the device's magnetic stripe reader on a background task and passes parsed track data to a
 * callback. Start and Stop only change a running flag under a shared lock. The loop checks that
 * flag on each pass through KeepLooping, which also records in _loopActive whether the loop will
 * carry on. Together the two flags let a Start that comes before the loop notices a Stop keep the
 * same loop, while a Start that comes after the loop has ended launches a new one.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Com.Jalrera.Dal;
using Com.Jalrera.Neptunelite.Api;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Droid.Hardware.CardReader
{
    internal class JalreraCardReaderService
    {
        private bool _running;
        private readonly Action<CardTrackData> _onRead;
        private ILogger _logger = LogManager.Get<JalreraCardReaderService>();
        private IDAL _dal;
        private bool _loopActive;
        private readonly object _sync = new object();

        public JalreraCardReaderService(Action<CardTrackData> onRead)
        {
            _onRead = onRead;
        }

        internal void Start()
        {
            lock (_sync)
            {
                if (_running)
                {
                    return;
                }

                // Example: if Stop and then Start both happen before the loop's next check,
                // _running is true and _loopActive is still true, so no second loop is started.
                _running = true;

                // A loop that has not yet exited simply carries on.
                if (_loopActive)
                {
                    return;
                }

                _loopActive = true;
            }

            Task.Factory.StartNew(JalreraCardReaderThread);
        }

        private async void JalreraCardReaderThread()
        {
            try
            {
                // The DAL is fetched on the first run only and reused by later loops and by
                // OnAppResumed.
                _dal = _dal ?? NeptuneLiteUser.Instance.GetDal(Application.Context);
                _dal.Mag.Open();
                _dal.Mag.Reset();

                while (KeepLooping())
                {
                    try
                    {
                        if (_dal.Mag.IsSwiped)
                        {
                            var trackData = _dal.Mag.Read();
                            _logger.Info("Read Card");

                            if (CardTrackParser.TryParse(trackData.Track1, trackData.Track2, out var parsedTrackData))
                            {
                                if (AndroidApplication.Foreground)
                                {
                                    _onRead?.Invoke(parsedTrackData);
                                }
                                else
                                {
                                    _logger.Info("Not passing card read data is app is not in foreground.");
                                }
                            }
                            else
                            {
                                _logger.Info("Failed to parse card track data");
                            }

                            // reset the card reader so IsSwiped() will be true for the next card
                            _dal.Mag.Open();
                            _dal.Mag.Reset();
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Exception("Read error", ex);

                        // If this Open or Reset throws, the exception leaves the inner catch and
                        // ends the loop through the outer catch.
                        _dal.Mag.Open();
                        _dal.Mag.Reset();
                    }

                    // Each pass waits 100 ms before the next swipe check, and the await yields the
                    // thread instead of blocking it.
                    await Task.Delay(100);
                }

                // Any exception escaping the setup lands in the outer catch and ends the loop.
                lock (_sync)
                {
                    // KeepLooping set _loopActive to false when it stopped the loop. If a Start
                    // has since set it back to true and launched a new loop, _running belongs to
                    // that loop and is left alone.
                    if (!_loopActive)
                    {
                        _running = false;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Exception("Start error", ex);
                lock (_sync)
                {
                    // Clearing both flags after a failure lets the next Start launch a fresh loop.
                    _running = false;
                    _loopActive = false;
                }
            }
        }

        private bool KeepLooping()
        {
            lock (_sync)
            {
                // Copying _running into _loopActive here is how Start learns whether a live loop
                // will still pick up a restart.
                _loopActive = _running;
                return _running;
            }
        }

        internal void Stop()
        {
            lock (_sync)
            {
                _running = false;
            }
        }

        internal void OnAppResumed()
        {
            try
            {
                // The reader is only reopened and reset while the service is marked running.
                if (!_running) { return; }

                _dal.Mag.Open();
                _dal.Mag.Reset();
            }
            catch (Exception ex)
            {
                _logger.Exception("Restart error", ex);
            }
        }
    }
}
