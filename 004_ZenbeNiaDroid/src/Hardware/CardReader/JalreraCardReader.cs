using System;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;

namespace ZenbeNia.Droid.Hardware.CardReader
{
    /// <summary>
    /// Wraps one JalreraCardReaderService at a time; Start and Stop can be called repeatedly.
    /// </summary>
    internal class JalreraCardReader : ICardReader
    {
        private JalreraCardReaderService _reader;
        private readonly Action<CardTrackData> _onRead;

        #region ICardReader Members

        public string Name => "JALRERA";

        public bool HasConfigController => false;

        public bool ConfigIsValid()
        {
            return true;
        }

        public JalreraCardReader(Action<CardTrackData> onRead)
        {
            _onRead = onRead;
        }

        public void Start()
        {
            // An existing service is started again: its Start is a no-op while its loop runs, so
            // only one polling loop runs, and a loop that ended on an error starts anew.
            _reader ??= new JalreraCardReaderService(_onRead);
            _reader.Start();
        }

        public void Stop()
        {
            _reader?.Stop();
            // Dropping the service lets a later Start create a fresh one with a new loop.
            _reader = null;
        }

        #endregion

        public void AppResumed()
        {
            _reader?.OnAppResumed();
        }
    }
}
