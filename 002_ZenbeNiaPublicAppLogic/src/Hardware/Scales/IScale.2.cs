/*
 * Exposes a scale with Start and Stop, its current ScaleReading and ScaleErrorReading, a
 * ValueUpdated and an ErrorUpdated event, and a configuration controller factory.
 */
using ZenbeNia.Public.AppLogic.Platform;
using System;

namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public interface IScale
    {
        string Name { get; }

        void Start();

        void Stop();

        bool ConfigIsValid();

        ScaleConfigControllerBase CreateConfigureController(IViewService viewService, IMessageBox messageBox);

        ScaleReading Value { get; }
        ScaleErrorReading Error { get; }

        bool HasConfigController { get; }

        event EventHandler ValueUpdated;
        event EventHandler ErrorUpdated;
    }
}
