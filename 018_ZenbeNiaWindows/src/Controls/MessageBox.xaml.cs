/*
 * Runs an in-window dialog with a title, a message and one, two or three buttons, and returns a
 * Task that completes with the clicked button. Each Show overload fills the text, shows or hides
 * the buttons, takes focus and fades the dialog in. A click fades it out, and the task is
 * completed only from the fade-out's completion callback. DoFadeAnimation animates opacity and
 * scales the content from its centre. While an animation runs, mouse presses are swallowed, and
 * the whole animation is skipped when animations are turned off in the settings.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Windows.Platform;
using ZenbeNia.Windows.Resources;
using UserControl=System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for MessageBox.xaml
    /// </summary>
    public partial class MessageBox
    {
        public MessageBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Records whether "AnimatedScaleTransform" is registered in this control's name scope.
        /// Each animation registers a new transform under that name, and registering a name that
        /// already exists throws, so the old one is removed first.
        /// </summary>
        bool _registeredNames;
        /// <summary>
        /// Set while a fade runs and cleared when its storyboard completes; OnPreviewMouseDown then
        /// marks presses handled so the buttons cannot be clicked mid-animation.
        /// </summary>
        bool _disableInteraction;

        protected override void OnPreviewMouseDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_disableInteraction)
                e.Handled = true;

            base.OnPreviewMouseDown(e);
        }

        void DoFadeAnimation(bool show, Action complete = null)
        {
            // With animations off, the callback runs at once, so the tasks returned by Show still
            // complete.
            if (!WindowsSettings.Animations)
            {
                complete?.Invoke();
                return;
            }

            if (_registeredNames)
                UnregisterName("AnimatedScaleTransform");

            var duration = TimeSpan.FromMilliseconds(200);
            // Opacity goes from 0 to 1 when showing and from 1 to 0 when hiding, over 200 ms. A
            // DecelerationRatio of 1 makes it slow down for the whole duration.
            var doubleAnimation = new DoubleAnimation { From = show ? 0 : 1, To = show ? 1 : 0, Duration = duration, DecelerationRatio = 1 };
            var transform = new ScaleTransform();
            RegisterName("AnimatedScaleTransform", transform);
            // Both scale axes go from 0.9 to 1 when showing and from 1 to 0.9 when hiding, on the
            // same 200 ms timeline as the opacity.
            var scale = new DoubleAnimationUsingKeyFrames { DecelerationRatio = 1 };
            Storyboard.SetTargetName(scale, "AnimatedScaleTransform");
            Storyboard.SetTargetProperty(scale, new System.Windows.PropertyPath(ScaleTransform.ScaleYProperty));
            scale.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 0.9 : 1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))));
            scale.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 1 : 0.9, KeyTime.FromTimeSpan(duration)));
            var scaleX = new DoubleAnimationUsingKeyFrames { DecelerationRatio = 1 };
            Storyboard.SetTargetName(scaleX, "AnimatedScaleTransform");
            Storyboard.SetTargetProperty(scaleX, new System.Windows.PropertyPath(ScaleTransform.ScaleXProperty));
            scaleX.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 0.9 : 1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))));
            scaleX.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 1 : 0.9, KeyTime.FromTimeSpan(duration)));
            var storyboard = new Storyboard { Children = { scale, scaleX } };
            var group = new TransformGroup();
            group.Children.Add(transform);
            ((System.Windows.UIElement)Content).RenderTransform = group;
            ((System.Windows.UIElement)Content).RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
            _disableInteraction = true;
            // Interaction is restored and the callback runs only when the scale storyboard
            // finishes. The opacity animation, started separately, has the same duration but is
            // not awaited.
            storyboard.Completed += (s, e) =>
                                    {
                                        _disableInteraction = false;
                                        complete?.Invoke();
                                    };

            // BeginAnimation holds the final value by default, so after a hide the control stays
            // at opacity 0.
            BeginAnimation(OpacityProperty, doubleAnimation);
            // Begin(this) resolves the target name "AnimatedScaleTransform" in this control's name
            // scope, where it was registered above.
            storyboard.Begin(this);
            _registeredNames = true;
        }

        /// <summary>
        /// Single "Ok" button; the task yields true once the button is clicked and the fade-out has
        /// finished. Focus moves to the button only after the fade-in completes.
        /// </summary>
        public Task<bool> Show(string title, string message)
        {
            var taskSource = new TaskCompletionSource<bool>();

            txtTitle.Text = title;
            txtMessage.Text = message;
            btnButton1.Content = "Ok";
            btnButton1.SetVisibility();
            // TrySetResult does not throw if the task has already been completed.
            btnButton1.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(true));
            btnButton2.SetVisibility(false);
            btnButton3.SetVisibility(false);
            Focusable = true;
            Focus();
            DoFadeAnimation(true, () =>
                                  {
                                      btnButton1.Focusable = true;
                                      btnButton1.Focus();
                                  });
            return taskSource.Task;
        }

        /// <summary>
        /// Two buttons, completing with Button1 or Button2; the optional icon replaces the second
        /// button's icon before its style is applied.
        /// </summary>
        internal Task<MessageBoxButton> Show(string title, string message, string button1, string button2, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, ZenbeNia.Public.AppLogic.Controls.ButtonIcon? button2Icon = null)
        {
            var taskSource = new TaskCompletionSource<MessageBoxButton>();

            txtTitle.Text = title;
            txtMessage.Text = message;
            btnButton1.Content = button1;
            btnButton1.SetVisibility();
            btnButton1.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(MessageBoxButton.Button1));
            SetButtonStyle(btnButton1, button1Style);
            btnButton2.Content = button2;
            btnButton2.SetVisibility();
            btnButton2.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(MessageBoxButton.Button2));
            if (button2Icon != null)
                btnButton2.Icon = button2Icon.Value.ConvertToIcon();
            SetButtonStyle(btnButton2, button2Style);
            btnButton3.SetVisibility(false);
            Focusable = true;
            Focus();
            // No completion callback here, so focus stays on the dialog itself rather than moving
            // to a button.
            DoFadeAnimation(true, null);
            return taskSource.Task;
        }

        /// <summary>
        /// Three buttons, completing with Button1, Button2 or Button3, each with its own optional
        /// style.
        /// </summary>
        internal Task<MessageBoxButton> Show(string title, string message, string button1, string button2, string button3, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, MessageBoxButtonStyle? button3Style = null)
        {
            var taskSource = new TaskCompletionSource<MessageBoxButton>();

            txtTitle.Text = title;
            txtMessage.Text = message;
            btnButton1.Content = button1;
            btnButton1.SetVisibility();
            btnButton1.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(MessageBoxButton.Button1));
            SetButtonStyle(btnButton1, button1Style);
            btnButton2.Content = button2;
            btnButton2.SetVisibility();
            btnButton2.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(MessageBoxButton.Button2));
            SetButtonStyle(btnButton2, button2Style);
            btnButton3.Content = button3;
            btnButton3.SetVisibility();
            btnButton3.Clicked += (s, e) => DoFadeAnimation(false, () => taskSource.TrySetResult(MessageBoxButton.Button3));
            SetButtonStyle(btnButton3, button3Style);
            Focusable = true;
            Focus();
            DoFadeAnimation(true, null);
            return taskSource.Task;
        }
        
        /// <summary>
        /// Null and Primary leave the button unchanged. Destructive adds the delete icon but keeps the
        /// style, and any other value applies the secondary button style.
        /// </summary>
        void SetButtonStyle(ExtendedButton button, MessageBoxButtonStyle? buttonStyle)
        {
            if (buttonStyle == null || buttonStyle == MessageBoxButtonStyle.Primary)
                return;

            switch (buttonStyle.Value)
            {
                case MessageBoxButtonStyle.Destructive:
                    button.Icon = ExtendedButtonIcon.Delete;
                    break;
                default:
                    button.Style = ResolvedResources.SecondaryButtonStyle;
                    break;
            }
        }
    }
}
