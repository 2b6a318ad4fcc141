/*
 * Declares what each EFTPOS implementation exposes: a name, capability flags, a configuration
 * validity check, and a factory for its configuration controller.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.EftposContracts
{
    public interface IEftposImplementation
    {
        string Name { get; }

        bool HasConfigController { get; }

        bool RequiresPrinter { get; }

        bool AllowsSurcharge { get; }

        bool ConfigIsValid();

        EftposConfigureController CreateConfigureController(Platform.IViewService viewService, Platform.IMessageBox messageBox);
    }
}
