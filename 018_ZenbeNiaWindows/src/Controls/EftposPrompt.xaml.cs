/*
 * Displays a modal prompt overlay from PromptParameters: a title, a subtitle, up to three buttons,
 * an icon or spinner, and a colour scheme. Clicks on the three buttons go to the callbacks of the
 * last parameters shown. Show and Hide move themselves onto the UI thread, and each runs a 200 ms
 * fade-and-scale animation unless animations are turned off. While that animation runs, mouse
 * presses are swallowed. The _hiding flag lets a Show that arrives during a fade-out cancel the
 * collapse that the fade-out would otherwise perform.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Windows.Platform;
using ZenbeNia.Windows.Resources;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for EftposPrompt.xaml
    /// </summary>
    public partial class EftposPrompt : IEftposPrompt
    {
        /// <summary>
        /// Counts Button_Click calls and is reset to zero when the third call hides the prompt.
        /// </summary>
        private int DismissCount = 0;
        /// <summary>
        /// Holds the parameters last passed to Show; the Button*_Clicked handlers invoke their
        /// callbacks.
        /// </summary>
        private PromptParameters _promptParameters;
        /// <summary>
        /// Becomes true after the first animation registers its scale transform. Later animations
        /// then unregister that name before registering a new transform under it, because
        /// RegisterName throws on a duplicate name.
        /// </summary>
        private bool _registeredNames;
        /// <summary>
        /// Is true while an animation runs, and OnPreviewMouseDown swallows presses during that
        /// time.
        /// </summary>
        private bool _disableInteraction;
        /// <summary>
        /// Is true from the start of a fade-out until its completion callback runs; Show clears it
        /// to stop a pending collapse.
        /// </summary>
        private bool _hiding;
        private static ILogger Logger => LogManager.Get<EftposPrompt>();

        public EftposPrompt()
        {
            InitializeComponent();
            // A new control starts out Visible, so this goes through the fade-out path and
            // collapses when the fade completes, or at once if animations are off.
            Hide();
        }

        public void Hide()
        {
            // Calls from other threads re-post Hide asynchronously, so the hide happens after this
            // call returns.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(Hide));
                return;
            }

            // The spinner is hidden even when the prompt is already collapsed.
            PromptSpinner.SetVisibility(false);
            if (Visibility == Visibility.Collapsed)
            {
                return;
            }

            _hiding = true;
            // The collapse happens only if no Show ran during the fade; Show resets _hiding, so
            // this callback then leaves the prompt visible.
            DoFadeAnimation(false, () =>
                {
                    if (_hiding)
                    {
                        _hiding = false;
                        Visibility = Visibility.Collapsed;
                    }
                });
        }

        // https://learn.microsoft.com/en-us/dotnet/desktop/wpf/input/how-to-attach-to-routed-events-using-a-class-handler?view=netframeworkdesktop-4.8
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            // Handling the tunnelling preview event stops presses from reaching the buttons while
            // an animation runs.
            if (_disableInteraction)
            {
                e.Handled = true;
            }

            base.OnPreviewMouseDown(e);
        }

        private void DoFadeAnimation(bool show, Action complete = null)
        {
            // With animations off, the completion runs synchronously and _disableInteraction is
            // never set.
            if (WindowsSettings.Animations == false)
            {
                complete?.Invoke();
                return;
            }

            if (_registeredNames)
            {
                UnregisterName("AnimatedScaleTransform");
            }

            // Opacity and scale share this duration, so they finish together.
            TimeSpan duration = TimeSpan.FromMilliseconds(200);
            
            // animate opacity
            DoubleAnimation fadeAnimation = new DoubleAnimation
            {
                From = show ? 0 : 1,
                To = show ? 1 : 0,
                Duration = duration,
                DecelerationRatio = 1
            };

            // animate scale
            ScaleTransform transform = new ScaleTransform();
            RegisterName("AnimatedScaleTransform", transform);

            DoubleAnimationUsingKeyFrames animationY = new DoubleAnimationUsingKeyFrames
            {
                DecelerationRatio = 1
            };
            Storyboard.SetTargetName(animationY, "AnimatedScaleTransform");
            Storyboard.SetTargetProperty(animationY, new PropertyPath(ScaleTransform.ScaleYProperty));
            // Showing grows the content from 90% to 100% scale, and hiding shrinks it from 100% to
            // 90% while it fades out.
            animationY.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 0.9 : 1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))));
            animationY.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 1.0 : 0.9, KeyTime.FromTimeSpan(duration)));

            DoubleAnimationUsingKeyFrames animationX = new DoubleAnimationUsingKeyFrames
            {
                DecelerationRatio = 1
            };
            Storyboard.SetTargetName(animationX, "AnimatedScaleTransform");
            Storyboard.SetTargetProperty(animationX, new PropertyPath(ScaleTransform.ScaleXProperty));
            animationX.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 0.9 : 1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))));
            animationX.KeyFrames.Add(new LinearDoubleKeyFrame(show ? 1.0 : 0.9, KeyTime.FromTimeSpan(duration)));

            // start animations
            Storyboard sb = new Storyboard();
            sb.Children.Add(animationY);
            sb.Children.Add(animationX);

            TransformGroup tg = new TransformGroup();
            tg.Children.Add(transform);
            ((UIElement)Content).RenderTransform = tg;
            ((UIElement)Content).RenderTransformOrigin = new Point(0.5, 0.5);

            // Only the scale storyboard signals completion; the opacity animation is started
            // separately through BeginAnimation with the same duration.
            sb.Completed += (s, e) =>
            {
                _disableInteraction = false;
                complete?.Invoke();
            };
            // Input stays blocked from here until the storyboard completes.
            _disableInteraction = true;
            BeginAnimation(OpacityProperty, fadeAnimation);
            sb.Begin(this);
            _registeredNames = true;
        }

        public void Show(PromptParameters prompt)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(() => { Show(prompt); }));
                return;
            }

            // A repeated Show of an already visible prompt titled "processing" (any letter case)
            // returns early and skips logging and redrawing. Other prompts with the same title are
            // applied again.
            if (Visibility == Visibility.Visible && !_hiding && prompt.Title == TitleTextBlock.Text)
            {
                if (prompt.Title?.ToLower() == "processing")
                {
                    return;
                }
            }

            Logger.Info($"Showing prompt: {prompt.Title}, {prompt.SubTitle ?? string.Empty}, {prompt.Button1 ?? string.Empty}, {prompt.Button2 ?? string.Empty}, {prompt.Button3 ?? string.Empty}");
            _promptParameters = prompt;

            TitleTextBlock.Text = prompt.Title;
            // Each text element and button is collapsed when its string is null or empty, and the
            // button row hides when all three buttons are hidden.
            TitleTextBlock.Visibility = string.IsNullOrEmpty(prompt.Title) ? Visibility.Collapsed : Visibility.Visible;

            SubtitleTextBlock.Text = prompt.SubTitle;
            SubtitleTextBlock.Visibility = string.IsNullOrEmpty(prompt.SubTitle) ? Visibility.Collapsed : Visibility.Visible;

            Button1.Content = prompt.Button1;
            Button1.Visibility = string.IsNullOrEmpty(prompt.Button1) ? Visibility.Collapsed : Visibility.Visible;
            Button2.Content = prompt.Button2;
            Button2.Visibility = string.IsNullOrEmpty(prompt.Button2) ? Visibility.Collapsed : Visibility.Visible;
            Button3.Content = prompt.Button3;
            Button3.Visibility = string.IsNullOrEmpty(prompt.Button3) ? Visibility.Collapsed : Visibility.Visible;
            ButtonsContainer.SetVisibility(Button1.GetVisibility() || Button2.GetVisibility() || Button3.GetVisibility());

            // When an icon is given, the icon container shows either the spinner or the converted
            // icon geometry, and the card icon is hidden. When none is given, only the card icon
            // shows.
            if (prompt.Icon.HasValue)
            {
                CardIcon.SetVisibility(false);

                PromptIcon.SetVisibility(true);
                IconContainer.SetVisibility(true);

                if (prompt.Icon == ButtonIcon.Spinner)
                {
                    PromptSpinner.SetVisibility(true);
                    PromptIcon.SetVisibility(false);
                }
                else
                {
                    PromptSpinner.SetVisibility(false);
                    PromptIcon.SetVisibility(true);
                    PromptIcon.Data = prompt.Icon.Value.ConvertToIconResource();
                }
            }
            else
            {
                PromptIcon.SetVisibility(false);
                PromptSpinner.SetVisibility(false);
                IconContainer.SetVisibility(false);
                CardIcon.SetVisibility(true);
            }

            // A custom background turns text, icons and buttons white; without one, the theme
            // resources supply the background and text brushes.
            if (prompt.BackgroundColor.HasValue)
            {
                DialogBox.Background = prompt.BackgroundColor.Value.ConvertColor();
                PromptSpinner.Foreground = PromptIcon.Fill = CardIcon.Fill = TitleTextBlock.Foreground = SubtitleTextBlock.Foreground = Button3.Foreground = Button2.Foreground = Button1.Foreground = Brushes.White;
                Button1.Foreground = Button2.Foreground = Button3.Foreground = DialogBox.Background;
                Button1.Foreground = Button2.Foreground = Button3.Foreground = Brushes.White;
            }
            else
            {
                DialogBox.Background = ResolvedResources.DialogBoxColor;
                PromptSpinner.Foreground = PromptIcon.Fill = CardIcon.Fill = ResolvedResources.TextBrush;
                TitleTextBlock.Foreground = SubtitleTextBlock.Foreground = ResolvedResources.TextBrush;
                Button1.Foreground = Button2.Foreground = Button3.Foreground = ResolvedResources.AdjustColor;
                Button1.Foreground = Button2.Foreground = Button3.Foreground = ResolvedResources.TextBrush;
            }

            // The fade-in runs only on the transition from hidden or fading out; updating a visible
            // prompt changes content without animating.
            if (Visibility != Visibility.Visible || _hiding)
            {
                // Clearing _hiding here cancels the collapse that a running fade-out would
                // perform, and the new fade-in takes over.
                _hiding = false;
                Visibility = Visibility.Visible;
                DoFadeAnimation(true);
            }
        }

        private void Button1_Clicked(object sender, EventArgs e)
        {
            // The callback is invoked directly, so anything it does, including calling Show or
            // Hide, runs inside the click handler.
            _promptParameters.Button1CallBack();
        }

        private void Button2_Clicked(object sender, EventArgs e)
        {
            _promptParameters.Button2CallBack();
        }

        private void Button3_Clicked(object sender, EventArgs e)
        {
            _promptParameters.Button3CallBack();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Every click routed here counts, whichever prompt is showing. For example, clicks one
            // and two do nothing, and click three hides the prompt and resets the count to zero.
            DismissCount++;
            if (DismissCount >= 3)
            {
                Hide();
                DismissCount = 0;
            }
        }
    }
}
