/*
 * Base classes for view controllers. The non-generic base holds the view service, the message box,
 * a loaded flag, empty lifecycle hooks and navigation helpers that forward to the view service.
 * The generic base binds a typed view through SetView and adds helpers for busy state, UI-thread
 * calls and error handling. Async UI tasks set the busy state, run the work, and then either clear
 * the busy state or ask the user to cancel or retry. A static coordinator picks the sales
 * controller that matches the configured mode.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using System;
using ZenbeNia.Public.AppLogic.Settings;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public abstract class ViewControllerBase<T> : ViewControllerBase
        where T : class, IView
    {

        /// <summary>
        /// Null until SetView accepts a view; IsBusy, HandleException and CloseView dereference it
        /// without a check, so a view must be set first.
        /// </summary>
        protected T View { get; private set; } = default(T);

        /// <summary>
        /// Called from ActualSetView after View is assigned; it passes View back into SetView,
        /// which then sees the same view and does nothing, so the call does not loop.
        /// </summary>
        protected virtual void ViewLoaded() => ViewLoaded(View);

        /// <summary>
        /// For controllers that take the view as an argument: it is set through the base.
        /// </summary>
        public virtual void ViewLoaded(object view) => SetView(view);

        protected ViewControllerBase(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        /// <summary>
        /// For controllers made without arguments: the services come from the container.
        /// </summary>
        protected ViewControllerBase() : this(IoC.Resolve<IViewService>(), IoC.Resolve<IMessageBox>())
        {
        }

        /// <summary>
        /// Accepts only a non-null view of type T; a null or wrong-typed view is logged and
        /// ignored, though base.SetView has already set ViewIsLoaded. Passing the current view
        /// again does nothing; a different view first raises ViewUnloaded for the old one, then
        /// replaces it.
        /// </summary>
        public override void SetView(object view)
        {
            base.SetView(view);

            if (view == null)
            {
                LogManager.Get<ViewControllerBase<T>>().Exception("Critical Error: View null", new ArgumentNullException(nameof(view)));
                return;
            }

            var viewInstance = view as T;

            if (viewInstance == null)
            {
                LogManager.Get<ViewControllerBase<T>>().Exception("Critical Error: View is wrong type", new InvalidCastException(nameof(view)));
                return;
            }

            if (View == null)
            {
                ActualSetView(viewInstance);
            }
            else if (View != null && View != view)
            {
                ViewUnloaded();
                ActualSetView(viewInstance);
            }
        }

        /// <summary>
        /// ViewIsLoaded is set before ViewLoaded runs, so overrides already see the view as loaded.
        /// </summary>
        private void ActualSetView(T view)
        {
            View = view;
            ViewIsLoaded = true;
            ViewLoaded();
        }

        /// <summary>
        /// Reads and writes the busy flag on the view itself, so it needs View set; every write
        /// calls OnIsBusyChanged, even when the value is unchanged.
        /// </summary>
        protected bool IsBusy
        {
            get
            {
                return View.IsBusy;
            }
            set
            {
                View.IsBusy = value;
                OnIsBusyChanged();
            }
        }

        protected virtual void OnIsBusyChanged()
        {

        }

        /// <summary>
        /// With no view, the action is dropped without running.
        /// </summary>
        protected void UpdateUi(Action action)
        {
            if (View == null)
                return;
            View.UpdateUi(action);
        }

        protected void UpdateUiSafe(Action action)
        {
            if (View == null)
                return;
            // Exceptions thrown inside the UI callback go through DoSafe, so they are logged and
            // shown under the title Error instead of escaping the UI call.
            View.UpdateUi(() => DoSafe(action, "Error"));
        }

        /// <summary>
        /// Translates the exception to user text, logs it under the concrete controller type, then
        /// shows the message box through View.UpdateUi, unlike HandleExceptionAsync, which awaits
        /// the box directly.
        /// </summary>
        protected virtual void HandleException(string title, Exception exception)
        {
            var message = ExceptionTranslation.Translate(exception);
            LogManager.Get(GetType()).Exception(title, exception);
            View.UpdateUi(() =>
            {
                MessageBox.ShowMessage(title, message);
            });
        }

        protected virtual async Task HandleExceptionAsync(string title, Exception exception)
        {
            var message = ExceptionTranslation.Translate(exception);
            LogManager.Get(GetType()).Exception(title, exception);
            await MessageBox.ShowMessage(title, message);
        }

        protected void DoSafe(Action action, string errorMessage = "Error")
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                HandleException(errorMessage, e);
            }
        }

        /// <summary>
        /// Starts the work on the thread pool and returns at once; the caller cannot await it, and
        /// any exception is reported through HandleException with the title Error.
        /// </summary>
        protected void DoSafe(Func<Task> asyncAction)
        {
            Task.Run(async () =>
            {
                try
                {
                    await asyncAction();
                }
                catch (Exception e)
                {
                    HandleException("Error", e);
                }
            });
        }

        [Obsolete("Use RunUiTask instead")]
        protected async Task DoSafeAsync(Func<Task> action, string errorMessage = "Error")
        {
            try
            {
                await action();
            }
            catch (Exception e)
            {
                await HandleExceptionAsync(errorMessage, e);
            }
        }

        /// <summary>
        /// Fire-and-forget form of RunAsyncUiTaskAsync; the thread-pool task is not returned to the
        /// caller.
        /// </summary>
        protected void RunAsyncUiTask(Func<Task> action, string busyMessage, string errorMessage, Action cancelAction = null, Action completedSuccessfullyAction = null, bool isMasterXFunction = false)
        {
            Task.Run(() => RunAsyncUiTaskAsync(action, busyMessage, errorMessage, cancelAction, completedSuccessfullyAction, isMasterXFunction));
        }

        protected async System.Threading.Tasks.Task RunAsyncUiTaskAsync(
            Func<Task> action,
            string busyMessage,
            string errorMessage,
            Action cancelAction = null,
            Action completedSuccessfullyAction = null,
            bool isMasterXFunction = false)
        {
            // A busy message is shown only when a view exists and is not already busy, so a task
            // started while another holds the busy state adds no second message; IsBusy is still
            // set true either way.
            var showBusyMessage = View != null;
            if (View != null)
            {
                if (View.IsBusy)
                    showBusyMessage = false;
                IsBusy = true;
                if (showBusyMessage)
                    UpdateUi(() => View.ShowBusyMessage(busyMessage));
            }
            try
            {
                await action();
                // When isMasterXFunction is true, a successful run leaves the busy state and the
                // busy message in place and only runs completedSuccessfullyAction. With the
                // default false and an idle view, the message is hidden and IsBusy returns to
                // false.
                if (!isMasterXFunction)
                {
                    if (showBusyMessage)
                        View.HideBusyMessage();
                    if (View != null)
                        IsBusy = false;
                }
                if (completedSuccessfullyAction != null)
                    completedSuccessfullyAction();
            }
            catch (Exception e)
            {
                // A failure in completedSuccessfullyAction also lands here, because that call sits
                // inside the try.
                await HandleAsyncUiTaskException(e, showBusyMessage, action, busyMessage, errorMessage, cancelAction, completedSuccessfullyAction);
            }
        }

        private async Task HandleAsyncUiTaskException(
            Exception exception,
            bool showBusyMessage,
            Func<Task> action,
            string busyMessage,
            string errorMessage,
            Action cancelAction = null,
            Action completedSuccessfullyAction = null)
        {
            var message = ExceptionTranslation.Translate(exception);
            var result = await MessageBox.ShowQuestion(errorMessage, message, "Cancel", "Retry");
            if (result == MessageBoxButton.Button2)
            {
                // isMasterXFunction is not passed on, so a retried run always clears the busy
                // state when it succeeds. The busy state this run set is cleared first, so the
                // retried run takes over its busy message.
                if (showBusyMessage)
                    IsBusy = false;
                await RunAsyncUiTaskAsync(action, busyMessage, errorMessage, cancelAction, completedSuccessfullyAction);
            }
            else
            {
                // The message is hidden only if this run showed it; then the busy state is cleared
                // and cancelAction runs, while completedSuccessfullyAction does not.
                if (showBusyMessage)
                    View.HideBusyMessage();
                if (View != null)
                    IsBusy = false;
                if (cancelAction != null)
                    cancelAction();
            }
        }

        public override void CloseView()
        {
            View.Close();
        }
    }

    /// <summary>
    /// Non-generic base, usable without knowing the view type; its lifecycle and close methods are
    /// empty virtuals that derived controllers can override.
    /// </summary>
    public abstract class ViewControllerBase
    {
        protected IViewService ViewService { get; }
        protected IMessageBox MessageBox { get; }

        protected ViewControllerBase(IViewService viewService, IMessageBox messageBox)
        {
            ViewService = viewService;
            MessageBox = messageBox;
        }

        /// <summary>
        /// True after SetView and false after ViewUnloaded; the generic base sets it true again
        /// when a new view replaces the old one.
        /// </summary>
        protected bool ViewIsLoaded { get; set; }

        public virtual void ViewWillShow()
        {
        }

        public virtual void ViewClosed()
        {
        }

        public virtual void ViewDidShow()
        {
        }

        public virtual void SetView(object view)
        {
            ViewIsLoaded = true;
        }

        public virtual void ViewUnloaded()
        {
            ViewIsLoaded = false;
        }

        public virtual void ViewWillHide()
        {
        }

        protected virtual void PushViewController<TViewController>(bool animated = true)
        {
            ViewService.PushViewController<TViewController>(animated);
        }

        protected virtual void PushViewController<TViewController>(Action<TViewController> controller, bool animated = true)
        {
            ViewService.PushViewController<TViewController>(controller, animated);
        }

        protected virtual void PopViewController()
        {
            ViewService.PopView();
        }

        protected void PopToViewController<TViewController>()
        {
            ViewService.PopToView<TViewController>();
        }

        public virtual void CloseView()
        {
        }

        public virtual void ViewRestarted()
        {
        }
    }


    /// <summary>
    /// Kiosk, PinPad and SelfCheckout each map to their own controller; any other mode falls back
    /// to SalesController.
    /// </summary>
    public static class ViewControllerCoodinator
    {
        public static void PushToSales(IViewService viewService, ISystemSettings systemSettings, bool animated = true)
        {
            if (systemSettings.Mode == SalesMode.Kiosk)
                viewService.PushViewController<ViewController.Kiosk.KioskController>(animated);
            else if (systemSettings.Mode == SalesMode.PinPad)
                viewService.PushViewController<TerminalController>(animated);
            else if (systemSettings.Mode == SalesMode.SelfCheckout)
                viewService.PushViewController<ViewController.SelfCheckout.SelfCheckoutController>(animated);
            else
                viewService.PushViewController<SalesController>(animated);
        }

        /// <summary>
        /// Uses the same mode-to-controller mapping as PushToSales, so it pops back to the
        /// controller PushToSales would push for the current mode.
        /// </summary>
        public static void PopToSales(IViewService viewService, ISystemSettings systemSettings)
        {
            if (systemSettings.Mode == SalesMode.Kiosk)
                viewService.PopToView<ViewController.Kiosk.KioskController>();
            else if (systemSettings.Mode == SalesMode.PinPad)
                viewService.PopToView<TerminalController>();
            else if (systemSettings.Mode == SalesMode.SelfCheckout)
                viewService.PopToView<ViewController.SelfCheckout.SelfCheckoutController>();
            else
                viewService.PopToView<SalesController>();
        }
    }
}
