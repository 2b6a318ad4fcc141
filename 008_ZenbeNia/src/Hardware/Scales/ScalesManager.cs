/*
 * Keeps the single active scale reader. The reader is chosen lazily on first access to Current by
 * matching the configured product name against the Readers list, and it is started with the
 * configured COM port. When no name matches, a stub that does nothing is used, and IsConfigured
 * reports false. Stop also goes through Current, so it creates and starts a reader if none exists
 * yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ZenbeNia.Hardware.Scales
{
    public static class ScalesManager
    {
        private static IScaleReader _current;

        public static IScaleReader Current
        {
            get
            {
                EnsureCreated();
                return _current;
            }
        }

        public static bool IsConfigured => !(Current is StubbedScaleReader);

        internal static void Stop() => Current.Stop();

        /// <summary>
        /// After the first successful assignment, later calls return at once, so changing the
        /// settings has no effect until _current is cleared.
        /// </summary>
        internal static void EnsureCreated()
        {
            if (_current != null)
                return;

            // Names must match exactly. An unknown or empty setting falls back to the stub.
            _current = Readers.FirstOrDefault(r => r.Name == Properties.Settings.Default.ScalesProduct) ?? new StubbedScaleReader();
            _current.Start(Properties.Settings.Default.ScalesComPortName);
        }

        public static readonly IEnumerable<IScaleReader> Readers = new List<IScaleReader>
        {
            new CasType3Reader(),
            new CasType6Reader(),
            new CasType7Reader(),
            new CasTypeSamsungReader(),
            new CasEr(),
            new Datalogic(),
            new MettlerViva(),
            new DigiCas(),
        };

        /// <summary>
        /// Stands in when no scale is selected. It always reports a default reading, no error and
        /// disabled, and its start and stop do nothing.
        /// </summary>
        private class StubbedScaleReader : IScaleReader
        {
            public string Name => "Do Not Use";
            public ScaleReading Value => new ScaleReading();
            public ErrorReading Error => null;
            public bool Enabled => false;

            public event EventHandler ValueUpdated;
            public event EventHandler ErrorUpdated;

            public void Start(string setting)
            {
            }

            public void Stop()
            {
            }
        }

        /// <summary>
        /// Produces a fake stable reading every second, from 0.001 to 0.999 in steps of 0.001,
        /// because Next(1, 1000) returns 1 to 999 before dividing by 1000. It raises ValueUpdated
        /// from the timer thread and reports enabled while the timer exists.
        /// </summary>
        private class DebugScale : IScaleReader
        {
            public string Name => "Debug Sales";
            public ScaleReading Value { get; private set; }
            public ErrorReading Error => null;
            public bool Enabled => _timer != null;

            public event EventHandler ValueUpdated;
            public event EventHandler ErrorUpdated;

            private readonly Random _rand = new Random();
            private Timer _timer;

            public void Start(string setting)
            {
                _timer = new Timer(TimerTick, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
            }

            private void TimerTick(object state)
            {
                Value = new ScaleReading
                {
                    Value = (decimal)_rand.Next(1, 1000) / 1000,
                    Stable = true,
                };

                ValueUpdated?.Invoke(this, new EventArgs());
            }

            public void Stop()
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
