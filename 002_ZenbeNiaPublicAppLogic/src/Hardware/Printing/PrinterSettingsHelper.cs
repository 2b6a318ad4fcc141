/*
 * Loads and saves a settings object of type T for one printer and one role, under a key built from
 * the printer's name and the role. Failures are logged, not thrown. Loading falls back to a new T
 * from the parameterless constructor, so callers always get an object. A failed save is logged and
 * otherwise dropped.
 */
using System;
using System.Text.RegularExpressions;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public class PrinterSettingsHelper<T> where T : class
    {
        private static readonly ILogger Logger = LogManager.Get(typeof(PrinterSettingsHelper<T>));
        private readonly IPrinter _printer;
        private readonly ISettings _settings;

        public PrinterSettingsHelper(IPrinter printer, ISettings settings)
        {
            _printer = printer;
            _settings = settings;
        }

        public T GetSettings(TargetPrinter type)
        {
            try
            {
                var value = _settings.GetObject<T>(GetKey(type));

                // No saved value means defaults: T is created through its parameterless
                // constructor.
                if (value == null)
                    value = (T)Activator.CreateInstance(typeof(T));

                return value;
            }
            catch (Exception ex)
            {
                Logger.Exception($"Failed to load {type} printer settings", ex);
                // Corrupt or unreadable settings also give default settings; T must have a public
                // parameterless constructor or this throws as well.
                return (T)Activator.CreateInstance(typeof(T));
            }
        }

        public void SaveSettings(TargetPrinter type, T value)
        {
            try
            {
                _settings.SaveObject(GetKey(type), value);
            }
            catch (Exception ex)
            {
                Logger.Exception($"Failed to saved {type}  printer settings", ex);
            }
        }

        private string GetKey(TargetPrinter printerType)
        {
            // The key gives each printer and role pair its own storage. Its name and role parts
            // come from _printer.Name and printerType.
            var key = $"Printer_{_printer.Name}_{printerType.ToString()}";
            var reg = new Regex("[^a-zA-Z0-9 -]");
            // Anything other than letters, digits, spaces and hyphens is removed, underscores
            // included, and then spaces are removed. For example, "Printer_Front Desk-2_Receipt"
            // becomes "PrinterFrontDesk-2Receipt".
            return reg.Replace(key, string.Empty).Replace(" ", string.Empty);
        }
    }
}
