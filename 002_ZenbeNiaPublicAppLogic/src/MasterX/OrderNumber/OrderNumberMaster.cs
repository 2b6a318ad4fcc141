/*
 * Holds the rolling order number, cycling it within a min–max range that defaults to 1–99. The
 * number is saved to settings after each step, so it survives restarts. The single instance is
 * built on first use from settings resolved through IoC.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.MasterX.OrderNumber
{
    internal class OrderNumberMaster
    {
        private const string CurrentOrderNumberSettingsKey = "CurrentOrderNumber";

        private readonly ISettings _settings;

        private static OrderNumberMaster _instance;

        public static OrderNumberMaster Instance => _instance ?? (_instance = new OrderNumberMaster(IoC.Resolve<ISettings>()));

        private OrderNumberMaster(ISettings settings)
        {
            _settings = settings;
            try
            {
                // A missing setting gives 0, so the first NextOrderNumber returns 1. If reading
                // fails, the number starts at 1 and the first call returns 2.
                _currentOrderNumber = (byte)_settings.GetInt(CurrentOrderNumberSettingsKey, 0);
            }
            catch
            {
                _currentOrderNumber = 1;
            }
        }

        private byte _maxOrderNumber = 99;
        private byte _minOrderNumber = 1;

        private readonly object _orderNumberSync = new object();
        private byte _currentOrderNumber;

        internal byte GetCurrentOrderNumber()
        {
            return _currentOrderNumber;
        }

        internal byte NextOrderNumber()
        {
            lock (_orderNumberSync)
            {
                _currentOrderNumber++;
                // Past the maximum the number wraps to the minimum (99 → 100 → 1). Values below
                // the minimum are lifted to it, which covers byte overflow from 255 to 0 and a
                // range raised by SetMinMax: with range 10–20 and current 5, the step gives 6,
                // which becomes 10.
                if (_currentOrderNumber > _maxOrderNumber)
                {
                    _currentOrderNumber = _minOrderNumber;
                }
                if (_currentOrderNumber < _minOrderNumber)
                {
                    _currentOrderNumber = _minOrderNumber;
                }
                _settings.Save(CurrentOrderNumberSettingsKey, (int)_currentOrderNumber);
                return _currentOrderNumber;
            }
        }

        public void SetMinMax(byte min, byte max)
        {
            // Any pair with max not above min resets the range to 1–99. The current number is not
            // touched here; the next NextOrderNumber brings it into range.
            if (max < min || max == min || max - min < 1)
            {
                _minOrderNumber = 1;
                _maxOrderNumber = 99;
            }
            else
            {
                _minOrderNumber = min;
                _maxOrderNumber = max;
            }
        }
    }
}
