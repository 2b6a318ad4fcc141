/*
 * Abstract base for EFTPOS setup screens: passes view and message box services to the dynamic view
 * controller and adds a flag settable only within this assembly.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.EftposContracts
{
    using Platform;
    using ViewController.Dynamic;

    public abstract class EftposConfigureController : DynamicViewController
    {
        public bool KonamiMode { get; internal set; }

        protected EftposConfigureController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }
    }
}
