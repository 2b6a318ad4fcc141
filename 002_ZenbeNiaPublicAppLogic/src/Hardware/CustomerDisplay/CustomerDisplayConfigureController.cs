/*
 * Abstract base for customer display setup screens: passes view and message box services to the
 * dynamic view controller and adds a flag settable only within this assembly.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay
{
    using Platform;
    using ViewController.Dynamic;

    public abstract class CustomerDisplayConfigureController : DynamicViewController
    {
        public bool KonamiMode { get; internal set; }

        protected CustomerDisplayConfigureController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }
    }
}
