/*
 * Base controller for a tabbed dynamic view. ViewLoaded routes Accept and Cancel to overridable
 * methods that pop the screen by default, and SetupView lets the subclass build its tabs. When the
 * view is about to show, loading ends and Accept is enabled according to Validate.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewController.Dynamic
{
    public abstract class DynamicTabbedViewController : ViewControllerBase<IDynamicTabbedView>
    {
        /// <summary>
        /// True from ViewLoaded until ViewWillShow; while it is set, UpdateAcceptEnabled leaves the
        /// Accept state alone.
        /// </summary>
        private bool _loading;

        public DynamicTabbedViewController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        protected override void ViewLoaded()
        {
            _loading = true;
            View.Accept.Clicked += (s, e) => Accept();
            View.Cancel.Clicked += (s, e) => Cancel();
            SetupView();
        }

        protected virtual void Cancel()
        {
            PopViewController();
        }

        protected abstract void SetupView();

        public override void ViewWillShow()
        {
            base.ViewWillShow();
            _loading = false;
            UpdateAcceptEnabled();
        }

        protected IDynamicTab AddTab(string label, ButtonIcon icon)
        {
            return View.AddTab(label, icon);
        }

        private void UpdateAcceptEnabled()
        {
            if (_loading)
            {
                return;
            }
            View.Accept.Enabled = Validate();
        }

        protected abstract bool Validate();

        protected virtual void Accept()
        {
            PopViewController();
        }
    }
}
