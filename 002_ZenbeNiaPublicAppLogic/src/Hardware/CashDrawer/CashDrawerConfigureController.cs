/*
 * Abstract base for cash drawer setup screens: passes view and message box services to the dynamic
 * view controller and adds a flag settable only within this assembly.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CashDrawer
{
    using Platform;
    using ViewController.Dynamic;

    public abstract class CashDrawerConfigureController : DynamicViewController
    {
        public bool KonamiMode { get; internal set; }

        protected CashDrawerConfigureController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }
    }
}
