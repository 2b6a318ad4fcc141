/*
 * Base class for monitors that track printer error state behind IPrintMonitor. An on/off flag is
 * persisted in settings, with a default of enabled. Start compares that flag with the running
 * state and calls StartMonitoring or StopMonitoring to reconcile them. Subclasses supply the error
 * status and message, and raise PrintErrorChanged through OnPrintErrorChanged.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public abstract class PrintMonitorBase : IPrintMonitor
    {
        private readonly ISettings _settings;

        private bool _started;

        public bool Started => _started;

        protected PrintMonitorBase(ISettings settings)
        {
            _settings = settings;
        }

        public event EventHandler PrintErrorChanged;
        public abstract bool HasPrintError { get; }
        public abstract string PrintErrorMessage { get; }

        public bool Enabled
        {
            // If the setting has never been saved, monitoring counts as enabled.
            get => _settings.GetBool("PrintMonitorEnabled", true);
            set => _settings.Save("PrintMonitorEnabled", value);
        }

        protected void OnPrintErrorChanged()
        {
            PrintErrorChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ShowError(IMessageBox messageBox)
        {
            // When there is no error message, the text "No error" is shown instead.
            messageBox.ShowMessage("Print Error", PrintErrorMessage ?? "No error");
        }

        /// <summary>
        /// This is safe to call repeatedly. It acts only when the saved flag and _started disagree,
        /// so after Enabled is changed a further call to Start applies the change.
        /// </summary>
        public void Start()
        {
            if (!Enabled && _started)
                StopMonitoring();
            else if (Enabled && !_started)
                StartMonitoring();
        }

        /// <summary>
        /// Overrides must call the base method so that _started stays in step and Start does not
        /// start monitoring twice.
        /// </summary>
        protected virtual void StartMonitoring()
        {
            _started = true;
        }

        protected virtual void StopMonitoring()
        {
            _started = false;
        }
    }
}
