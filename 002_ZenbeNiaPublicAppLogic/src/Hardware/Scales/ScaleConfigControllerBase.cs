/*
 * Abstract base for a scale's configuration screen, built on the dynamic view controller.
 * KonamiMode can be read anywhere but set only within this assembly.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;

namespace ZenbeNia.Public.AppLogic.Hardware.Scales
{
    public abstract class ScaleConfigControllerBase : DynamicViewController
    {
        public bool KonamiMode { get; internal set; }

        protected ScaleConfigControllerBase(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }
    }
}
