/*
 * Base class for the platform view service. It keeps a stack of view controllers whose top entry
 * is the current view. It builds controllers by reflection, resolving the parameters of the first
 * declared constructor from IoC, then pushes them and hands them to the subclass's ShowView.
 * Entries are popped and closed singly, back to a given type, or cleared from the bottom.
 * Interface-interaction events are throttled to at most one per second. ViewServiceHelper returns
 * the current dialog or top controller as a requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;

namespace ZenbeNia.Public.AppLogic
{
    public abstract class ViewServiceBase : IViewService
    {
        private readonly Stack<object> _viewStack = new Stack<object>();
        private readonly ILogger _log = LogManager.Get<ViewServiceBase>();
        /// <summary>
        /// Uses UTC ticks for the throttle, while LastInterfaceInteraction keeps local time.
        /// </summary>
        private long _lastInteractionTicks = DateTime.UtcNow.Ticks;
        private ISystemSettings _systemSettings;

        public DateTime LastInterfaceInteraction { get; private set; } = DateTime.Now;
        public abstract bool ApplicationInForeground { get; }
        /// <summary>
        /// One tick is 100 nanoseconds, so 10,000,000 ticks equal one second.
        /// </summary>
        private const long TicksPerSecond = 10000000;


        protected ViewServiceBase(ISystemSettings systemSettings)
        {
            _systemSettings = systemSettings;
        }

        public abstract void ShowView<T>(T viewController, bool animated);

        public event EventHandler InterfaceInteractedWith;

        /// <summary>
        /// Returns a copy with the same top. A stack enumerates top-first and the Stack constructor
        /// pushes in enumeration order, so reversing first restores the order: top A over B
        /// enumerates A,B, reversing gives B,A, and pushing those leaves A on top.
        /// </summary>
        public Stack<object> ViewStack {  get { return new Stack<object>(_viewStack.Reverse()); } }

        public bool ViewStackContains<TViewController>()
        {
            var viewControllerType = typeof(TViewController);
            // Matches the exact runtime type only; subclasses of the type do not count.
            return _viewStack.Any(s => s.GetType() == viewControllerType);
        }

        protected T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        protected object Resolve(Type type)
        {
            // Takes whichever constructor reflection lists first, so a type with several
            // constructors should have the intended one resolvable.
            var constructor = type.GetTypeInfo().DeclaredConstructors.First();
            var parameters = constructor.GetParameters();

            IEnumerable<object> resolvedParams() => ResolveParameters(parameters);

            // A constructor with no parameters is created through Activator instead.
            return parameters.Any() ? constructor.Invoke(resolvedParams().ToArray()) : Activator.CreateInstance(type);
        }

        private IEnumerable<object> ResolveParameters(IEnumerable<ParameterInfo> parameters)
        {
            // ToList resolves every dependency eagerly before the constructor is invoked.
            return parameters.Select(p => IoC.Resolve(p.ParameterType)).ToList();
        }

        public abstract void ShowSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel = default);
        
        public virtual void PushFirstView()
        {
            PushViewController<SetupController>();
        }

        public void PushViewController<T>(bool animated = true)
        {
            PushViewController<T>(null, animated);
        }

        /// <summary>
        /// Closes entries from the bottom and keeps the top count. Bottom [S, A, B] with count 1
        /// closes S, then A, and leaves B; count 0 closes all. Any exception is logged and not
        /// rethrown, and the stack is rebuilt only after the loop completes.
        /// </summary>
        protected void ReverseClearViewStack(int count = 0)
        {
            try
            {
                var viewControllers = new List<object>(_viewStack.Reverse());
                while(viewControllers.Count > count)
                {
                    var vc = (ViewControllerBase) viewControllers.FirstOrDefault();
                    vc?.ViewUnloaded();
                    vc?.ViewClosed();
                    viewControllers.Remove(vc);
                }

                _viewStack.Clear();
                foreach (var vc in viewControllers)
                {
                    PushOnToViewStack(vc);
                }
            }
            catch (Exception exception)
            {
                _log.Exception("Reverse clear exception", exception);
            }
        }
        
        private void PushOnToViewStack(object item)
        {
            // A null entry is rejected, so every entry on the stack is non-null.
            if (item == null) throw new NullReferenceException(nameof(item));
            _viewStack.Push(item);
        }

        /// <summary>
        /// The order is resolve, then run the callback so the caller can configure the controller
        /// before it is shown, then push and show. Failures are logged and rethrown. If ShowView
        /// throws, the controller is already on the stack.
        /// </summary>
        public virtual void PushViewController<T>(Action<T> controllerCreated, bool animated = true)
        {
            _log.Debug($"Push {typeof(T)}");
            try
            {
                var viewController = Resolve<T>();
                controllerCreated?.Invoke(viewController);
                PushOnToViewStack(viewController);
                ShowView(viewController, animated);
            }
            catch (Exception exception)
            {
                _log.Exception($"Failed To Push View {typeof(T)}", exception);
                throw;
            }
        }

        /// <summary>
        /// Pushes a controller that has already been built, with no resolution and no callback.
        /// </summary>
        public void PushViewController<T>(T viewController, bool animated = true)
            where T : ViewControllerBase
        {
            _log.Debug($"Push created controller {viewController.GetType()}");
            PushOnToViewStack(viewController);
            ShowView(viewController, animated);
        }

        public void PopView()
        {
            // Stack.Pop throws on an empty stack. Entries that are not ViewControllerBase are
            // removed without being closed.
            if (_viewStack.Pop() is ViewControllerBase controller)
            {
                _log.Debug($"Pop {controller.GetType()}");
                controller.CloseView();
            }
        }

        /// <summary>
        /// Removes the top entry without closing it; closing is left to the caller.
        /// </summary>
        public ViewControllerBase PopViewControllerOnly()
        {
            var controller = _viewStack.Pop() as ViewControllerBase;
            return controller;
        }

        public virtual void PopToView<TViewController>()
        {
            var viewControllerType = typeof(TViewController);
            _log.Debug($"Pop to {viewControllerType}");
            var viewControllers = new Stack<object>();
            var viewStackCopy = new Stack<object>(_viewStack.Reverse());

            // This value is true when no entry has the target type, and that case falls back to a
            // single PopView.
            bool isControllerInStack = viewStackCopy.All(vs => vs.GetType() != viewControllerType);
            if (isControllerInStack)
            {
                _log.Info($"{viewControllerType} is not in view stack. Popping instead");
                PopView();
                return;
            }

            // Counts the entries above the target, leaving at least the bottom one. For bottom [S,
            // T, A, B] with target T, B and A are counted, and the loop below pops and closes B
            // then A from the real stack, leaving T on top.
            while (viewStackCopy.Count > 1 && viewStackCopy.Peek().GetType() != viewControllerType)
            {
                viewControllers.Push(viewStackCopy.Pop());
            }

            while (viewControllers.Count > 0)
            {
                viewControllers.Pop();
                (_viewStack.Pop() as ViewControllerBase)?.CloseView();
            }
        }

        public void RaiseInterfaceInteraction()
        {
            var newTicks = DateTime.UtcNow.Ticks;
            // Calls within one second of the last accepted call are ignored. Calls at 0.0s, 0.4s
            // and 1.2s raise the event only at 0.0s and 1.2s.
            if (newTicks - _lastInteractionTicks < TicksPerSecond)
                return;

            _lastInteractionTicks = newTicks;

            LastInterfaceInteraction = DateTime.Now;
            InterfaceInteractedWith?.Invoke(this, EventArgs.Empty);
        }

        public virtual void ShowGroupedSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel = default)
        {
            // The default shows an error message and then runs cancel, so the caller continues
            // down its cancel path.
            IoC.Resolve<IMessageBox>().ShowMessage("Error", "Grouped Selector not implemented");
            cancel?.Invoke();
        }

        public abstract void ShowTextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel = default);

        public virtual void SetThemeColor(int color)
        {
        }

        public IView CurrentView
        {
            get
            {
                // FirstOrDefault on a stack returns the top entry.
                var viewController = _viewStack.FirstOrDefault() as ViewControllerBase;
                if (viewController == null)
                {
                    return null;
                }

                // Reads the non-public instance property named "View" by reflection. It returns
                // null when the controller has no such property or the value is not an IView.
                var viewProperty = viewController.GetType().GetProperty("View", BindingFlags.NonPublic | BindingFlags.Instance);
                if (viewProperty == null)
                {
                    return null;
                }

                return viewProperty.GetValue(viewController) as IView;
            }
        }

        /// <summary>
        /// By default there is no dialog, so GetCurrentViewOfType falls through to the top
        /// controller.
        /// </summary>
        public virtual object CurrentDialog => null;

        public abstract void ShowDatePicker(DateTime now, Action<DateTime> result, bool canCancel);

        public virtual void ShowScreensaver()
        {
        }

        public virtual void StopScreensaver()
        {
        }

        public virtual Model.TableRect GetScreensaverArea()
        {
            // Subclasses without a screensaver report an empty area.
            return new Model.TableRect();
        }

        public virtual Model.TableRect GetScreensaverLogoArea()
        {
            return new Model.TableRect();
        }

        public virtual void SetScreensaverLogoArea(Model.TableRect rect)
        {
        }
    }

    public static class ViewServiceHelper
    {
        /// <summary>
        /// Returns null on an empty stack. When a dialog is open it takes precedence, and the
        /// result is null if the dialog is not a T, even when the top controller is.
        /// </summary>
        public static T GetCurrentViewOfType<T>(this IViewService viewService) where T : class
        {
            if (viewService.ViewStack.Count == 0)
            {
                return null;
            }

            var dialog = viewService.CurrentDialog;
            if (dialog != null)
            {
                return (dialog as T) ?? null;
            }

            return (viewService.ViewStack.Peek() as T) ?? null;
        }
    }
}
