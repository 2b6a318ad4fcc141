/*
 * Keeps the list of known printers and the persisted mapping from each TargetPrinter role to a
 * printer name. The constructor loads the mapping from the "PrinterSettings" setting and registers
 * a NoPrinter. Lookups resolve a role to a registered printer by name. Save rewrites the mapping
 * and persists it at once. ShowConfigure checks that a printer can be configured, then pushes its
 * settings view controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public abstract class PrinterManagerBase : IPrinterManager
    {
        /// <summary>
        /// The map goes from role to printer name rather than to an instance, so it can be
        /// serialised. Printers must be registered through AddPrinter before lookups can resolve a
        /// saved name.
        /// </summary>
        private readonly Dictionary<TargetPrinter, string> _printerMapping;
        private readonly NoPrinter _noPrinter;
        private readonly List<IPrinter> _printers = new List<IPrinter>();
        public bool ReceiptConfigured => false;

        protected ISettings Settings { get; }
        public IEnumerable<IPrinter> Printers => _printers;

        protected PrinterManagerBase(ISettings settings)
        {
            Settings = settings;
            // A missing or null setting gives an empty mapping, so every role starts unassigned.
            _printerMapping = Settings.GetObject<Dictionary<TargetPrinter, string>>("PrinterSettings") ?? new Dictionary<TargetPrinter, string>();

            _noPrinter = new NoPrinter();
            // Registering the NoPrinter means the "None" name saved by Save resolves back to this
            // instance.
            AddPrinter(_noPrinter);
        }

        public void AddPrinter(IPrinter printer)
        {
            // Duplicates are rejected by equality, so adding the same instance twice has no
            // effect.
            if (!_printers.Contains(printer))
                _printers.Add(printer);
        }

        public IPrinter GetPrinter(TargetPrinter printerType)
        {
            // This returns null both when the role has no mapping and when the saved name matches
            // no registered printer.
            if (_printerMapping.TryGetValue(printerType, out var printerName))
                return _printers.FirstOrDefault(p => p.Name == printerName);

            return null;
        }

        public IPrinter GetPrinterOrNone(TargetPrinter printerType)
        {
            // Every miss falls back to the NoPrinter, so the result is never null and callers can
            // always invoke its methods.
            if (_printerMapping.TryGetValue(printerType, out var printerName))
                return _printers.FirstOrDefault(p => p.Name == printerName) ?? _noPrinter;

            return _noPrinter;
        }

        /// <summary>
        /// An unassigned role falls back to the receipt printer. For example, an unmapped Kitchen
        /// role returns the receipt printer (or NoPrinter) paired with TargetPrinter.Receipt, so
        /// the caller knows which role to print for. A role mapped to "None" still returns
        /// NoPrinter with the original role.
        /// </summary>
        public Tuple<IPrinter, TargetPrinter> GetPrinterSafe(TargetPrinter printerType)
        {
            var printer =  GetPrinter(printerType);

            if (printer != null)
                return new Tuple<IPrinter, TargetPrinter>(printer, printerType);

            return new Tuple<IPrinter, TargetPrinter>(GetPrinterOrNone(TargetPrinter.Receipt), TargetPrinter.Receipt);
        }

        public Tuple<IPrinter, TargetPrinter> GetPrinterReceiptIfNone(TargetPrinter printerType)
        {
            var printer = GetPrinter(printerType);

            // Unlike GetPrinterSafe, a role explicitly set to the NoPrinter also falls back to the
            // receipt printer.
            if (printer != null && !(printer is NoPrinter))
                return new Tuple<IPrinter, TargetPrinter>(printer, printerType);

            return new Tuple<IPrinter, TargetPrinter>(GetPrinterOrNone(TargetPrinter.Receipt), TargetPrinter.Receipt);
        }
        public PrinterSettingsViewController ShowConfigure(IViewService viewService, IMessageBox messageBox, object printer, TargetPrinter printerType, bool konamiMode)
        {
            var typedPrinter = printer as IPrinter;

            if (typedPrinter == null)
            {
                messageBox.ShowMessage("Error", "Printer interface is null or invalid.");
                return null;
            }
            
            // This check comes before CreateConfigureController because some drivers, NoPrinter
            // among them, throw from that method.
            if (!typedPrinter.HasConfigController)
            {
                messageBox.ShowMessage("Error", "Printer interface doesn't have settings.");
                return null;
            }

            var vc = typedPrinter.CreateConfigureController(viewService, messageBox);
            if (vc == null)
            {
                messageBox.ShowMessage("Error", "Printer interface doesn't have settings.");
                return null;
            }

            // The controller is given its printer, role and mode before it is pushed, so it sees
            // them as soon as it is shown.
            vc.Printer = typedPrinter;
            vc.PrinterType = printerType;
            vc.KonamiMode = konamiMode;

            viewService.PushViewController(vc, true);
            return vc;
        }

        public void Save(TargetPrinter printerType, object printer)
        {
            // Removing the old entry first avoids a duplicate-key exception from Add. Passing null
            // or a non-IPrinter leaves the role unassigned.
            _printerMapping.Remove(printerType);
            if (printer is IPrinter typedPrinter)
                _printerMapping.Add(printerType, typedPrinter.Name);

            Settings.SaveObject("PrinterSettings", _printerMapping);
        }

        public bool HasPrinter(TargetPrinter printerType)
        {
            // A role counts as having a printer only if it is mapped to a name other than the
            // NoPrinter's "None".
            return _printerMapping.ContainsKey(printerType) && _printerMapping[printerType] != _noPrinter.Name;
        }
    }
}
