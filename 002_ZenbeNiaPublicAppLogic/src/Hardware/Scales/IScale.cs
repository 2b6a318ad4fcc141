/*
 * Describes a scale device. It has a name, a check on its configuration, an optional configuration
 * controller, Start and Stop, and the latest reading and error, announced through ValueUpdated and
 * ErrorUpdated. NoScales stands in when no scale is used: it reports "None", its configuration is
 * always valid, Start and Stop do nothing, and it never raises its events.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public interface IScale
    {
        string Name { get; }
        bool HasConfigController { get; }

        event EventHandler ValueUpdated;
        event EventHandler ErrorUpdated;

        bool ConfigIsValid();

        ScaleConfigControllerBase CreateConfigureController(IViewService viewService,
            IMessageBox messageBox);

        void Start();
        void Stop();

        ScaleReading Value { get; }
        ScaleErrorReading Error { get; }
    }

    /// <summary>
    /// Value and Error are fixed empty readings created once, so readers never get null from this
    /// type.
    /// </summary>
    class NoScales : IScale
    {
        public string Name
        {
            get { return "None"; }
        }

        public bool HasConfigController
        {
            get { return false; }
        }

        public event EventHandler ValueUpdated;
        public event EventHandler ErrorUpdated;

        public bool ConfigIsValid()
        {
            return true;
        }

        /// <summary>
        /// This throws because HasConfigController is false. Callers should check that flag before
        /// asking for a controller.
        /// </summary>
        public ScaleConfigControllerBase CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            throw new NotSupportedException();
        }

        public void Start()
        {
        }

        public void Stop()
        {
        }

        public ScaleReading Value { get; } = new ScaleReading();
        public ScaleErrorReading Error { get; } = new ScaleErrorReading();
    }

    public class ScaleErrorReading
    {
        public string Message { get; set; }
    }
}
