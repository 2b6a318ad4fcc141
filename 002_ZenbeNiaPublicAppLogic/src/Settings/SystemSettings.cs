/*
 * Exposes device-wide settings kept in an ISettings store: a JSON model object under one key, a
 * device identifier, the sales mode, and the assembly version. The model is loaded lazily on first
 * access and then cached, and changes made through Values are persisted only when Save is called.
 * The device identifier is created and stored the first time it is requested, then cached.
 */
using System;
using System.Reflection;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings.TokenPrinting;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public class SystemSettings : ISystemSettings, IForgets
    {
        private const string SettingsKey = "SystemSettings";
        private const string DeviceIdSettingsKey = "DeviceId";
        private readonly ISettings _settings;
        private readonly IDeviceInfo _deviceInfo;
        private SystemSettingsModel _model;

        public SystemSettingsModel Values => Model;
        
        private SystemSettingsModel Model
        {
            // The first read loads the stored model, or a new default model if none is stored;
            // later reads return the cached instance.
            get => _model ??= _settings.GetObject<SystemSettingsModel>(SettingsKey) ?? new SystemSettingsModel();
            set
            {
                _model = value;
                _settings.SaveObject(SettingsKey, _model);
            }
        }

        public SystemSettings(ISettings settings, IDeviceInfo deviceInfo)
        {
            _settings = settings;
            _deviceInfo = deviceInfo;
        }

        public void Forget()
        {
            // The setter saves the fresh model and the stored copy is then deleted, leaving the
            // default model cached in memory and nothing in the store.
            Model = new SystemSettingsModel();
            _settings.DeleteObject(SettingsKey);
        }
        
        public void Save()
        {
            _settings.SaveObject(SettingsKey, Model);
        }

        /// <summary>
        /// Each text field is cut to at most 40 characters.
        /// </summary>
        public PointInfo GetPointInfo() => new PointInfo
        {
            Id = DeviceId,
            Name = Values.PointName.LimitLength(40),
            OsVersion = (_deviceInfo.Platform + " " + _deviceInfo.OSVersion).LimitLength(40),
            SoftwareVersion = Version.LimitLength(40)
        };

        public string Version
        {
            get
            {
                var name = new System.Reflection.AssemblyName(typeof(SystemSettings).GetTypeInfo().Assembly.FullName);
                return name.Version.ToString();
            }
        }

        private static readonly object SyncObject = new object();
        private Guid? _id;
        public Guid DeviceId
        {
            get
            {
                // Fast path that skips the lock once the identifier is cached.
                if (_id.HasValue)
                {
                    return _id.Value;
                }

                lock (SyncObject)
                {
                    // A missing or unparseable stored value gets a new random identifier, which is
                    // saved at once so later reads from the store return it; the lock keeps two
                    // threads from each creating and saving a different one.
                    if (!Guid.TryParse(_settings.GetString(DeviceIdSettingsKey), out var id))
                    {
                        id = Guid.NewGuid();
                        _settings.Save(DeviceIdSettingsKey, id.ToString());
                    }

                    _id = id;
                    return _id.Value;
                }
            }
        }

        public SalesMode Mode
        {
            // Stored as the enum's integer value under the key "SalesMode"; with nothing stored,
            // GetInt's default of 0 is cast to the enum.
            get => (SalesMode)_settings.GetInt(nameof(SalesMode));
            set => _settings.Save(nameof(SalesMode), (int)value);
        }
    }
}
