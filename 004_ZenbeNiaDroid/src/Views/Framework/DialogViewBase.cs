/*
 * A base dialog fragment that hosts a view for a controller obtained from ViewService and drives
 * that controller through the fragment lifecycle. The layout is inflated from LayoutId.
 * OnViewCreated then finds the toolbar and title, calls the subclass's SetupViewInterface, and
 * only afterwards hands the view to the controller. Resume and pause become show and hide
 * notifications, destroy unloads and closes the controller, and destroying the view sends a show
 * notification to whatever is now on top. OnStart sizes and styles the window and wraps its
 * callback so touches and keys raise interface interaction, and it routes the back key to the back
 * button.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.View;
using Google.Android.Material.Tabs;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using Console = System.Diagnostics.Debug;

namespace ZenbeNia.Droid.Views.Framework
{
    public abstract class DialogViewBase : AppCompatDialogFragment, IView
    {
        protected DialogViewBase()
        {
            // Phones always get a full-screen dialog, while a tablet gets one only when the
            // concrete type carries FullScreenDialogAttribute.
            FullScreen = !DeviceInfo.Tablet || Attribute.IsDefined(GetType(), typeof(FullScreenDialogAttribute));
        }
        public ViewControllerBase ViewController { get; private set; }

        public IButton BackButton { get; set; }

        /// <summary>
        /// When true, Title writes only to TitleControl if one exists and leaves the toolbar title
        /// alone.
        /// </summary>
        protected bool OnlySetTitleControl { get; set; }

        protected TextView TitleControl { get; set; }

        /// <summary>
        /// Subclasses return a view id to focus once setup is done; null skips focusing.
        /// </summary>
        public virtual int? FocusId => null;

        public string Title
        {
            // Reads the title view first, then the toolbar, and returns an empty string when
            // neither gives a value.
            get => TitleControl?.Text ?? Toolbar?.Title ?? "";
            set
            {
                if (TitleControl != null)
                {
                    TitleControl.Text = value;

                    if (OnlySetTitleControl)
                        return;
                }

                if (Toolbar != null)
                    Toolbar.Title = value;
            }
        }

        public string Subtitle
        {
            // Without a toolbar, the subtitle reads as empty and writes are ignored.
            get => Toolbar?.Subtitle ?? "";
            set
            {
                if (Toolbar == null)
                    return;

                Toolbar.Subtitle = value;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Full-screen dialogs drop the dialog title bar, and theme 0 lets the framework pick
            // the theme.
            if (FullScreen)
                SetStyle(StyleNoTitle, 0);
            // With Cancelable off, the framework does not cancel the dialog on back or outside
            // touches, so back is handled through Dialog_KeyPress instead.
            Cancelable = false;
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(LayoutId, container, false);
        }

        public override void OnStart()
        {
            base.OnStart();

            // Before the dialog has a window, sizing and styling are skipped.
            var window = Dialog?.Window;
            if (window == null)
                return;

            // Wraps the existing callback so that each touch and key event raises interface
            // interaction before normal dispatch.
            window.Callback = new DialogCallback(window.Callback);

            if (FullScreen)
            {
                window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                window.SetBackgroundDrawable(new ColorDrawable(Color.White));
            }
            else
            {
                // Dialogs that are not full screen resize with the soft keyboard and size
                // themselves to their content.
                window.SetSoftInputMode(SoftInput.AdjustResize);
                window.SetLayout(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            }

            // Applies the same system bar hiding that activities use, driven by the FullScreenMode
            // setting.
            ViewBase.HideSystemUi(window);

            // The handler is removed before being added, so a dialog started again keeps a single
            // subscription.
            Dialog.KeyPress -= Dialog_KeyPress;
            Dialog.KeyPress += Dialog_KeyPress;
        }

        void Dialog_KeyPress(object sender, DialogKeyEventArgs e)
        {
            // Acts only on the key-down half of a back press, so one press calls OnCancel once and
            // not again on key-up. Handled stays false so the event still goes on to normal
            // handling.
            if (e.KeyCode == Keycode.Back && e.Event?.Action == KeyEventActions.Down)
                OnCancel();
            e.Handled = false;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // A controller assigned earlier through SetController is kept; otherwise one is looked
            // up by the dialog's concrete type.
            if (ViewController == null)
                ViewController = ViewService.Instance.Value.GetController(GetType());

            // The toolbar and title are located before SetupViewInterface so subclasses can use
            // them, and finding a toolbar also supplies BackButton.
            Toolbar = view.FindViewById<ExtendedToolbar>(Resource.Id.toolbar);
            if (Toolbar != null)
                BackButton = new ToolbarBackButton(Toolbar);

            TitleControl = view.FindViewById(Resource.Id.title_textview) as TextView;

            SetupViewInterface(view);

            // The controller receives the view only after the subclass has built its controls.
            ViewController?.SetView(this);

            if (FocusId != null)
                view.FindViewById(FocusId.Value).FocusControl(true);
        }

        public override void OnResume()
        {
            base.OnResume();
            NotifyViewWillShow();
        }

        public override void OnPause()
        {
            base.OnPause();
            NotifyViewWillHide();
        }

        public void NotifyViewWillHide()
        {
            try
            {
                ViewController.ViewWillHide();
            }
            catch(Exception ex)
            {
                LogManager.Get(GetType())?.Exception($"NotifyViewWillHide Error", ex);

                CrashReporter.Report(ex);
            }
        }

        private void NotifyViewWillShow()
        {
            try
            {
                // ViewWillShow and ViewDidShow run back to back. An exception in either is logged
                // and reported but not rethrown, and IsNavigating is cleared either way.
                ViewController?.ViewWillShow();
                ViewController?.ViewDidShow();
            }
            catch (Exception ex)
            {
                LogManager.Get(GetType())?.Exception($"NotifyViewWillShow Error", ex);

                CrashReporter.Report(ex);
            }

            ViewService.IsNavigating = false;
        }

        protected virtual void OnCancel()
        {
            // Back does nothing when there is no back button or when it is disabled or hidden,
            // which matches what a tap could do.
            if (BackButton == null || !BackButton.Enabled || !BackButton.Visible)
                return;

            // Raises the click on the concrete button type; any other IButton implementation
            // throws NotSupportedException.
            switch (BackButton)
            {
                case ExtendedImageButton btn:
                    btn.RaiseClicked();
                    break;
                case ExtendedButton btn:
                    btn.RaiseClicked();
                    break;
                case ToolbarBackButton btn:
                    btn.RaiseClicked();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        public bool IsBusy { get; set; }

        public ExtendedToolbar Toolbar { get; private set; }

        public bool FullScreen { get; internal set; }

        public void HideBusyMessage()
        {
            BusyMessage.Hide();
        }

        public void ShowBusyMessage(string message)
        {
            // Hides the soft keyboard before showing the busy message, but only when both the
            // input manager and a window token are available.
            var manager = Context?.GetSystemService(Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            if (manager != null && View?.RootView?.WindowToken != null)
                manager.HideSoftInputFromWindow(View.RootView.WindowToken, 0);

            BusyMessage.Show(message);
        }

        public void ShowBusyMessageWithCancel(string message, System.Threading.CancellationTokenSource cts = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs the action on the UI thread of the current ViewBase activity, which must be
        /// non-null.
        /// </summary>
        public void UpdateUi(System.Action action)
        {
            ((Android.App.Activity)ViewBase.Current).RunOnUiThread(action);
        }

        protected int DpToPx(int dp)
        {
            return Context.DpToPx(dp);
        }

        protected IButton CreateToolbarGenericAccept()
        {
            // Needs Toolbar, so call this only after OnViewCreated has found it.
            Toolbar.InflateMenu(ZenbeNia.Droid.Resource.Menu.generic_accept_menu);

            return new ToolbarMenuItemButton(Context, Toolbar, ZenbeNia.Droid.Resource.Id.accept);
        }

        protected void MakeDialogFullScreen()
        {
            FullScreen = true;
            var window = Dialog?.Window;
            if (window != null)
            {
                // Copies the current window attributes and overrides only width and height, so
                // other window settings survive.
                var lp = new WindowManagerLayoutParams();
                lp.CopyFrom(window.Attributes);
                lp.Width = ViewGroup.LayoutParams.MatchParent;
                lp.Height = ViewGroup.LayoutParams.MatchParent;
                window.Attributes = lp;
            }
        }

        internal void SetController<T>(T viewController)
        {
            // The cast through object lets any T compile; a value that is not a ViewControllerBase
            // fails here with InvalidCastException.
            ViewController = (ViewControllerBase) (object) viewController;
        }

        public override void OnDestroy()
        {
            // Unload runs before close, and then the controller reference is dropped.
            ViewController?.ViewUnloaded();
            ViewController?.ViewClosed();
            ViewController = null;

            base.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();

            LogManager.Get<ViewBase>().Info("Performing GC");
            // Forces a full collection and waits for finalizers each time the system reports low
            // memory.
            System.GC.Collect(System.GC.MaxGeneration);
            System.GC.WaitForPendingFinalizers();
        }

        public void Close()
        {
            Dismiss();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Once this dialog's view is gone, the view now uncovered is told it is showing again.
            NotifyCurrentViewWillShow();
        }

        private static void NotifyCurrentViewWillShow()
        {
            try
            {
                // The last fragment in the current activity's manager counts as the top one and is
                // notified if it is a DialogViewBase. Otherwise the activity is notified if it
                // implements INotifyViewWillShow. Errors are only logged.
                var fragments = ViewBase.Current.SupportFragmentManager.Fragments.ToList();
                if (fragments.Count > 0 && fragments[fragments.Count - 1] is DialogViewBase topDialog)
                    topDialog.NotifyViewWillShow();
                else if (ViewBase.Current is INotifyViewWillShow currentView)
                    currentView.NotifyViewWillShow();
            }
            catch (Exception ex)
            {
                LogManager.Get<DialogViewBase>().Exception("NotifyCurrentViewWillShow Error", ex);
            }
        }

        /// <summary>
        /// Decorates the dialog window's callback: both overrides raise interface interaction and
        /// then return whatever the wrapped callback returns.
        /// </summary>
        private class DialogCallback : WindowCallbackWrapper
        {
            public DialogCallback(Window.ICallback callback) : base(callback)
            {
            }

            public override bool DispatchTouchEvent(MotionEvent e)
            {
                ViewService.Instance.Value.RaiseInterfaceInteraction();
                return base.DispatchTouchEvent(e);
            }

            public override bool DispatchKeyEvent(KeyEvent e)
            {
                ViewService.Instance.Value.RaiseInterfaceInteraction();
                return base.DispatchKeyEvent(e);
            }
        }

        protected void SetTopBarAndTabsColors(View view, TabLayout tabs)
        {
            // The top bar and tab strip share the theme color. Unselected tab text is white at
            // alpha 125 of 255 and selected text is opaque white. A missing top_lo layout is
            // skipped.
            var color = UiExtensions.GetThemeColor();
            view.FindViewById<RelativeLayout>(ZenbeNia.Droid.Resource.Id.top_lo)
                ?.SetBackgroundColor(color);
            tabs.SetSelectedTabIndicatorColor((int) Color.White);
            tabs.SetBackgroundColor(color);
            tabs.SetTabTextColors((int) new Color(255, 255, 255, 125), (int) Color.White);
        }

        /// <summary>
        /// Subclasses find and wire their controls here. It runs inside OnViewCreated, after the
        /// toolbar and title lookups and before the controller receives the view.
        /// </summary>
        public abstract void SetupViewInterface(View view);
        public abstract int LayoutId { get; }
        public event EventHandler Hidden;
    }
}
