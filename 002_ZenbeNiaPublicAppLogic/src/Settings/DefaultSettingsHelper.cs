/*
 * Applies built-in hardware and payment defaults for a device. An embedded JSON resource lists
 * entries, each with manufacturer, model and environment filters, a target and a value, and every
 * entry matching the given device is applied in file order. A matching entry picks a barcode
 * scanner, customer display, cash drawer or card reader through the shared SelectHardware routine,
 * one printer for every receipt and kitchen slot, or the current EFTPOS provider, each found by
 * case-insensitive name. A later matching entry for the same target overrides an earlier one, and
 * names that are not found are only logged.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Settings
{
    internal static class DefaultSettingsHelper
    {
        /// <summary>
        /// Lazy, so the logger is fetched only the first time defaults are loaded.
        /// </summary>
        private static readonly Lazy<ILogger> Logger = new Lazy<ILogger>(() => LogManager.Get("Default Settings"));

        /// <summary>
        /// One entry of the embedded mapping file, filled from JSON by property name; an empty
        /// Manufacturer, Model or Environment filter matches any device.
        /// </summary>
        private class DefaultSetting
        {
            public string Manufacturer { get; set; }
            public string Model { get; set; }
            public string Target { get; set; }
            public string Environment { get; set; }
            public string Value { get; set; }
        }

        internal static void LoadDefaultSettings(string manufacturer, string model, string environment)
        {
            Logger.Value.Info("Loading Default Settings ({0}, {1}, {2})", manufacturer, model, environment);
            // A resource that deserializes to null gives no entries; a missing resource throws
            // from LoadDefaultSettingsFile instead.
            var config = LoadDefaultSettingsFile() ?? Array.Empty<DefaultSetting>();

            //Go through each entry of our config file
            for (int i = 0; i < config.Length; i++)
            {
                var v = config[i];

                //If the entry can't apply to the passed values skip
                if (!IsMatchingSetting(v, manufacturer, model, environment))
                {
                    Logger.Value.Info("No Match {0} {1} {2}", v.Value, v.Target, v.Manufacturer);
                    continue;
                }

                Logger.Value.Info("Match {0} {1} {2}", v.Value, v.Target, v.Manufacturer);

                // Targets are compared exactly and case-sensitively, so a matching entry with an
                // unknown or differently cased target changes nothing.
                if (v.Target == "BarcodeScanner")
                {
                    SelectHardware<IBarcodeScanner>(IoC.Resolve<IBarcodeScannerManager>(), v.Value);
                    continue;
                }

                if (v.Target == "Printer")
                {
                    HandlePrinter(v);
                    continue;
                }

                if (v.Target == "Customer Display")
                {
                    SelectHardware<ICustomerDisplay>(IoC.Resolve<ICustomerDisplayManager>(), v.Value);
                    continue;
                }

                if (v.Target == "Cash Drawer")
                {
                    SelectHardware<ICashDrawer>(IoC.Resolve<ICashDrawerManager>(), v.Value);
                    continue;
                }

                if (v.Target == "Card Reader")
                {
                    SelectHardware<ICardReader>(IoC.Resolve<ICardReaderManager>(), v.Value);
                    continue;
                }

                if (v.Target == "EFTPOS")
                {

                    var eftposService = IoC.Resolve<IEftposService>();
                    // Same case-insensitive first-match lookup as SelectHardware, but done
                    // directly on the EFTPOS service's list of available providers.
                    var provider = eftposService.Available.FirstOrDefault(s => s.Name.Equals(v.Value, StringComparison.OrdinalIgnoreCase));
                    if (provider == null)
                    {
                        Logger.Value.Info("Select EFTPOS failed to find {0}", v.Value);
                        continue;
                    }

                    Logger.Value.Info("Select EFTPOS found {0}", v.Value);
                    eftposService.Current = provider;
                    continue;
                }
            }
        }

        /// <summary>
        /// Selects the first available item whose name equals value, ignoring case; when there is
        /// no match, the manager's current selection is left as it is.
        /// </summary>
        private static void SelectHardware<T>(ISelectableHardware<T> cdm, string value) where T : ISelectableHardwareItem
        {
            var ch = cdm.Available.FirstOrDefault(s => s.Name.Equals(value, StringComparison.OrdinalIgnoreCase));
            if (ch == null)
            {
                Logger.Value.Info("Select hardware ({0}) failed to find {1}", typeof(T), value);
                return;
            }

            Logger.Value.Info("Select hardware ({0}) found {1}", typeof(T), value);
            cdm.Selected = ch;                
        }

        private static void HandlePrinter(DefaultSetting item)
        {
            var pm = IoC.Resolve<IPrinterManager>();
            var printer = pm.Printers.FirstOrDefault(s => s.Name.Equals(item.Value, StringComparison.OrdinalIgnoreCase));
            if (printer == null)
            {
                Logger.Value.Info("Select printer failed to find {0}", item.Value);
                return;
            }

            Logger.Value.Info("Select printer found {0}", item.Value);
            SetupAllPrinters(pm, printer);
        }

        /// <summary>
        /// A single matching printer entry assigns the same printer to the receipt slot and to all
        /// four kitchen slots.
        /// </summary>
        private static void SetupAllPrinters(IPrinterManager pm, IPrinter printer)
        {
            pm.Save(TargetPrinter.Receipt, printer);
            pm.Save(TargetPrinter.Kitchen1, printer);
            pm.Save(TargetPrinter.Kitchen2, printer);
            pm.Save(TargetPrinter.Kitchen3, printer);
            pm.Save(TargetPrinter.Kitchen4, printer);
        }

        private static bool IsMatchingSetting(DefaultSetting item, string manufacturer, string model, string environment)
        {
            // An entry applies only when all three filters pass: manufacturer and model must equal
            // one listed name, while the environment filter only needs to appear inside the passed
            // environment.
            return SettingMatch(item.Manufacturer, manufacturer) && SettingMatch(item.Model, model) && SettingContains(item.Environment, environment);
        }

        private static bool SettingMatch(string pattern, string value)
        {
            //If no pattern is given we default to true
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }

            //Compare patterns to the value with a string comparer to remove case sensitivity and whitespace
            return pattern.Split(',').Any(m => m.Trim().Equals(value, StringComparison.OrdinalIgnoreCase));
        }

        private static bool SettingContains(string source, string search)
        {
            // Substring test: source "prod" matches environment "Production". An empty source
            // matches everything, and a non-empty source never matches a null or empty
            // environment.
            return string.IsNullOrEmpty(source) || (!string.IsNullOrEmpty(search) && search.IndexOf(source, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static DefaultSetting[] LoadDefaultSettingsFile()
        {
            var assembly = Assembly.GetExecutingAssembly();

            //Due to the app id changing we have to find the embedded resource based on the end of its name            
            var resourceName = assembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith("DefaultSettingsMapping.json", StringComparison.OrdinalIgnoreCase));
            if (resourceName == null)
            {
                throw new FileNotFoundException("The embedded resource 'DefaultSettingsMapping.json' was not found.");
            }

            //Read the embedded resource into memory as a byte array
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException($"Embedded resource '{resourceName}' could not be loaded.");
                }

                //Read the data from memory into a string as JSON
                using (var reader = new StreamReader(stream))
                {
                    // The whole resource is read as text and deserialized in one go, so malformed
                    // JSON throws out to the caller of LoadDefaultSettings.
                    return JsonConvert.DeserializeObject<DefaultSetting[]>(reader.ReadToEnd());
                }
            }
        }
    }
}
