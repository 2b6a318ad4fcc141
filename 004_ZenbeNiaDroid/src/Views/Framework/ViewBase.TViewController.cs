/*
 * An activity base that ties an activity to a controller resolved from ViewService and maps
 * activity lifecycle events onto controller notifications. OnCreate sets the content view, gets
 * the controller, and lets the subclass build its controls. It then hands itself to the controller
 * and hooks up the busy indicator. Resume and pause become show and hide notifications, restart
 * and finish also reach the controller, and key or touch dispatch raises interface interaction.
 * Controller calls other than ViewRestarted are wrapped so that exceptions are logged and reported
 * rather than thrown.
 */
using System;
using Android.Views;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;

namespace ZenbeNia.Droid.Views.Framework
{
    public abstract class ViewBase<T> : ViewBase, IView, INotifyViewWillShow where T : IView
    {
        private ViewControllerBase _viewController;
        private bool _isBusy;

        public bool IsBusy
        {
            get { return _isBusy; }
            // Only a real change raises OnIsBusyChanged, so assigning the same value again leaves
            // the indicator untouched.
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    OnIsBusyChanged();
                }
            }
        }

        string IView.Title
        {
            get => base.Title;
            // Sets the activity title and mirrors it into TitleTextView when a subclass has
            // assigned one.
            set
            {
                base.Title = value;
                if (TitleTextView != null)
                    TitleTextView.Text = value;
            }
        }

        protected virtual Android.Views.View BusyIndicator { get; set; }

        protected ViewControllerBase ViewController => _viewController;

        protected Android.Widget.TextView TitleTextView { get; set; }

        public void ShowBusyMessage(string message)
        {
            UI.BusyMessage.Show(message);
        }

        public void ShowBusyMessageWithCancel(string message, System.Threading.CancellationTokenSource cts = null)
        {
            throw new NotSupportedException();
        }

        public void HideBusyMessage()
        {
            UI.BusyMessage.Hide();
        }

        protected virtual void OnIsBusyChanged()
        {
            UpdateBusyIndicator();
        }

        protected virtual void UpdateBusyIndicator()
        {
            if (BusyIndicator == null)
                return;

            // Not busy uses Gone, which removes the indicator from layout instead of leaving blank
            // space.
            BusyIndicator.Visibility = IsBusy ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
        }

        public void UpdateUi(System.Action action)
        {
            RunOnUiThread(action);
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                // Order matters here. The layout must exist before SetupViewInterface looks up
                // controls, and the controller gets the view only after they are wired. The
                // indicator is then found by the progressbar id and synced with the current
                // IsBusy.
                SetContentView(LayoutId);

                _viewController = ViewService.Instance.Value.GetController(GetType());

                SetupViewInterface();

                _viewController.SetView(this);

                BusyIndicator = this.FindViewById(Resource.Id.progressbar);
                UpdateBusyIndicator();
            }
            catch (Exception ex)
            {
                // A failure anywhere above is logged and reported, and the activity keeps whatever
                // was already set up.
                LogManager.Get(GetType())?.Exception("Error OnCreate", ex);

                CrashReporter.Report(ex);
            }
        }

        protected override void OnPause()
        {
            // The hide notification goes out before the activity pauses, while the show
            // notification waits until after it resumes.
            NotifyViewWillHide();

            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();
            NotifyViewWillShow();
        }

        public void NotifyViewWillShow()
        {
            try
            {
                _viewController?.ViewWillShow();
                _viewController?.ViewDidShow();
            }
            catch (Exception ex)
            {
                LogManager.Get(GetType())?.Exception($"NotifyViewWillShow Error", ex);

                CrashReporter.Report(ex);
            }

            // Cleared even when a controller call threw.
            ViewService.IsNavigating = false;
        }

        public void NotifyViewWillHide()
        {
            try
            {
                _viewController?.ViewWillHide();
            }
            catch (Exception ex)
            {
                LogManager.Get(GetType())?.Exception($"NotifyViewWillHide Error", ex);

                CrashReporter.Report(ex);
            }
        }

        public override void Finish()
        {
            try
            {
                // Teardown errors are logged and reported, and base.Finish still runs.
                _viewController?.ViewUnloaded();
                _viewController?.ViewClosed();
                _viewController = null;

            }
            catch (Exception ex)
            {
                LogManager.Get(GetType())?.Exception($"Finish Error", ex);

                CrashReporter.Report(ex);
            }


            base.Finish();
        }

        /// <summary>
        /// Because the base is not called, the system back action does not finish the activity.
        /// </summary>
        public override void OnBackPressed()
        {

        }

        public void Close()
        {
            Finish();
        }

        /// <summary>
        /// Raises interface interaction before dispatching normally.
        /// </summary>
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            ViewService.Instance.Value.RaiseInterfaceInteraction();
            return base.DispatchKeyEvent(e);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            ViewService.Instance.Value.RaiseInterfaceInteraction();
            return base.DispatchTouchEvent(ev);
        }

        protected override void OnRestart()
        {
            // The controller hears of the restart before the base activity handles it.
            _viewController?.ViewRestarted();

            base.OnRestart();
        }

        public event EventHandler Hidden;

        public abstract void SetupViewInterface();

        public abstract int LayoutId { get; }
    }
}
