/*
 * SalesMode lists operating modes, with Pos as 0 and the default. ISystemSettings exposes the
 * settings model with Save, the device Guid, the version, point info and a settable Mode.
 */
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public enum SalesMode
    {
        Pos,
        Kiosk,
        PinPad,
        SelfCheckout,
        Hospitality,
        Retail,
        Auto
    }

    public interface ISystemSettings: IForgets
    {
        SystemSettingsModel Values { get; }
        void Save();
        Guid DeviceId { get; }
        string Version { get; }
        PointInfo GetPointInfo();
        SalesMode Mode { get; set; }
    }
}
