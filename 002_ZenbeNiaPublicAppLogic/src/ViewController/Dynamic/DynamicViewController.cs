/*
 * Base controller for a single-page dynamic form whose Accept button follows Validate. Subclasses
 * add controls through the Add helpers in SetupView. Input controls get change handlers that call
 * UpdateAcceptEnabled, so each edit re-runs Validate. Checking is held off while loading and
 * happens first in ViewWillShow; after that, every change updates Accept.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewController.Dynamic
{
    public abstract class DynamicViewController : ViewControllerBase<IDynamicView>
    {
        /// <summary>
        /// Blocks UpdateAcceptEnabled between ViewLoaded and ViewWillShow, so values set on
        /// controls during SetupView do not run Validate on a half-built form.
        /// </summary>
        private bool _loading;

        public DynamicViewController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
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

        protected ITextBox AddTextBox()
        {
            var ret = View.AddTextBox();
            ret.Changed += (s, e) => { UpdateAcceptEnabled(); };
            return ret;
        }

        protected ITextBox AddTextBox(string label, string hint)
        {
            var ret = View.AddTextBox();
            ret.Changed += (s, e) => { UpdateAcceptEnabled(); };
            ret.Label = label;
            ret.Hint = hint;
            return ret;
        }

        protected ICheckBox AddCheckBox(string label)
        {
            var ret = View.AddCheckBox();
            ret.CheckedChanged += (s, e) => { UpdateAcceptEnabled(); };
            ret.Text = label;
            return ret;
        }

        protected IComboBox AddComboBox()
        {
            var ret = View.AddComboBox();
            ret.SelectedItemChanged += (s, e) => { UpdateAcceptEnabled(); };
            return ret;
        }

        /// <summary>
        /// Text blocks and buttons are not inputs, so no change handler is attached.
        /// </summary>
        protected ITextBlock AddTextBlock()
        {
            return View.AddTextBlock();
        }

        protected IButton AddButton()
        {
            return View.AddButton();
        }

        /// <summary>
        /// Protected so subclasses can re-check Accept after changes that the hooked events do not
        /// cover.
        /// </summary>
        protected void UpdateAcceptEnabled()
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
