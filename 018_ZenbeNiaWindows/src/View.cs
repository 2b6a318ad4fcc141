using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Windows.Controls.Dialog;
using ZenbeNia.Windows.Platform;
using Size = System.Drawing.Size;

namespace ZenbeNia.Windows.Views;

/// <summary>
///     A ZenbeNia <see cref="View" /> for Windows.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "I put a suppress message here because I can't set it as 1 globally.")]
public class View : System.Windows.Controls.UserControl, IView
{
    /// <summary>
    /// The default animation duration for scrolling views in milliseconds.
    /// </summary>
    public const int DefaultScrollAnimationDuration = 300;
    private readonly ILogger? _logger;

    /// <summary>
    /// Set whenever IsBusy is assigned, even to the same value, and IsBusyChanged runs each time.
    /// </summary>
    private bool _isBusy;
    /// <summary>
    /// Becomes true after the first scroll or scale animation, so later runs unregister the element
    /// name before registering it again; RegisterName rejects a name already in the scope.
    /// </summary>
    private bool _registeredNames;
    /// <summary>
    /// Loaded fires each time the view enters the visual tree; this limits controller hookup to the
    /// first time.
    /// </summary>
    private bool _hasLoaded;
    
    private string? _title;
    
    /// <summary>
    /// True while an animation runs; OnPreviewMouseDown swallows clicks until the animation's
    /// Completed handler clears it.
    /// </summary>
    private bool _disableInteraction;

    /// <summary>
    /// The view animation duration for scroll animations in milliseconds. Defaults to 300.
    /// </summary>
    public int ScrollAnimationDuration { get; set; } = DefaultScrollAnimationDuration;

    #region Init

    /// <summary>
    ///     Creates a new <see cref="View" />.
    /// </summary>
    public View()
    {
        _logger = LogManager.Get(GetType());
        SnapsToDevicePixels = true;
        SetResourceReference(BackgroundProperty, "BackgroundBrush");
        
        Loaded += View_Loaded;
    }

    /// <summary>
    /// Gets the default <see cref="AnimationStyle"/> to animate in and out.
    /// </summary>
    protected virtual AnimationStyles AnimationStyle => AnimationStyles.FadeBounce;
    
    /// <summary>
    /// Provides an overridable window heading label when the <see cref="View"/> is displayed within a dialog box.
    /// Auto populated using a <see cref="DialogBoxTitle"/>.
    /// </summary>
    protected virtual TextBlock? TitleLabel { get; set; }

    /// <inheritdoc cref="View.Title"/>
    public string? Title
    {
        get => _title;
        set
        {
            _title = value;
            if (TitleLabel is not null)
            {
                TitleLabel.Text = Title;
            }
        }
    }

    /// <summary>
    /// Supports the assigning of <see cref="Controller"/> to this <see cref="View"/>.
    /// </summary>
    /// <param name="viewController">The <see cref="ViewControllerBase"/> to set.</param>
    internal void SetController(ViewControllerBase viewController)
    {
        // Both hooks run after Controller is assigned, so overrides see the new controller.
        Controller = viewController;
        BeforeViewLoadedRaised();
        IsBusyChanged();
    }
    

    #endregion
    
    /// <inheritdoc />
    protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
    {
        if (_disableInteraction)
        {
            // Handling the preview event stops the mouse-down from reaching child controls.
            e.Handled = true;
        }
        base.OnPreviewMouseDown(e);
    }

    #region Load

    private void View_Loaded(object sender, RoutedEventArgs e)
    {
        if (DesignerProperties.GetIsInDesignMode(this))
        {
            return;
        }

        _logger?.Debug("Loaded");

        // Searched only while no label is set, so an overridden label is kept.
        TitleLabel ??= this.GetChildOfType<DialogBoxTitle>();
        
        // Animates in on every Loaded, including reloads, with nothing to run afterwards.
        DoAnimation(true, () => { });
        
        // Full loaded - Only do once!
        if (_hasLoaded)
        {
            return;
        }

        _hasLoaded = true;
        
        // The controller receives the view before the show callbacks below.
        Controller?.SetView(this);
    
        RaiseShowOnController();
    }

    /// <summary>
    /// Raised when the <see cref="View"/> is about to shown and before the <see cref="View.Controller"/>
    /// is notified that the <see cref="View"/> has finished loading.
    /// </summary>
    protected virtual void BeforeViewLoadedRaised()
    {
    }

    #endregion
    
    #region Implementation
    /// <inheritdoc />
    public bool IsBusy
    {
        get => _isBusy;
        set
        {
            _isBusy = value;
            IsBusyChanged();
        }
    }

    /// <inheritdoc />
    public ViewControllerBase? Controller { get; private set; }

    /// <summary>
    /// Raised when an associated controller's IsBusy state changes
    /// </summary>
    protected virtual void IsBusyChanged()
    {
    }

    /// <summary>
    ///     Gets the <see cref="ViewControllerBase"/> associated to this <see cref="View"/> with a specific type.
    /// </summary>
    /// <typeparam name="T">The <see cref="ViewControllerBase"/> type.</typeparam>
    /// <returns>The controller or <c>null</c> if the controller is of a different type or not assigned yet.</returns>
    protected T? GetController<T>()
        where T : ViewControllerBase
    {
        return Controller as T;
    }

    /// <summary>
    ///     Shows a message on the busy screen.
    /// </summary>
    /// <param name="message">The message to show.</param>
    public virtual void ShowBusyMessage(string? message)
    {
        MainWindow.Current.ShowBusyMessage(message);
    }

    public virtual void ShowBusyMessageWithCancel(string message, System.Threading.CancellationTokenSource cts)
    {
        MainWindow.Current.ShowBusyMessageWithCancel(message, cts);
    }

    /// <summary>
    ///     Hides the busy screen.
    /// </summary>
    public virtual void HideBusyMessage()
    {
        MainWindow.Current.HideBusy();
    }

    /// <inheritdoc />
    public void UpdateUi(Action action)
    {
        // Queues the action and returns without waiting for it to run.
        Dispatcher.BeginInvoke(action);
    }

    /// <inheritdoc />
    public virtual void ViewClosed()
    {
        _logger?.Debug("View Closed");
        // Unload is reported before close, then the reference is dropped so later calls through
        // Controller do nothing.
        Controller?.ViewUnloaded();
        // release controller
        Controller?.ViewClosed();
        Controller = null;
    }

    /// <inheritdoc />
    public virtual void RaiseShowOnController()
    {
        _logger?.Debug("View Show");
        
        // Both callbacks run back to back on the calling thread.
        Controller?.ViewWillShow();
        Controller?.ViewDidShow();
    }

    /// <inheritdoc />
    public virtual void WillHide()
    {
    }

    /// <inheritdoc />
    public void Close(Action? complete)
    {
        // Only plays the hide animation; removing the view is left to complete.
        DoAnimation(false, complete);
    }

    private void DoAnimation(bool show, Action? complete)
    {
        // With animations turned off, complete runs at once and synchronously.
        if (!WindowsSettings.Animations)
        {
            complete?.Invoke();
            return;
        }
        
        switch (AnimationStyle)
        {
            case AnimationStyles.None:
            {
                complete?.Invoke();
                break;
            }
            case AnimationStyles.Scroll:
            {
                DoScrollAnimation(show, complete);
                break;
            }
            case AnimationStyles.Fade:
            {
                DoFadeAnimation(show, complete);
                break;
            }
            case AnimationStyles.FadeBounce:
            {
                DoFadeBounceAnimation(show, complete);
                break;
            }
            default:
            {
                // Only reached for a value outside the enum.
                throw new NotSupportedException($"Unknown animation style: {AnimationStyle.ToString()}");
            }
        }
    }

    private void DoScrollAnimation(bool show, Action? complete)
    {
        // Create a name for this element.
        if (_registeredNames)
        {
            // The name comes from an earlier run and must go before RegisterName below.
            UnregisterName("AnimatedTranslateTransform");
        }

        // For example, the default 300 ms slides a 1024-wide window's view from x 1024 to 0 when
        // showing, and from 0 to 1024 when hiding.
        var time = TimeSpan.FromMilliseconds(ScrollAnimationDuration);
        
        // Create the animation path.
        var pathAnimation = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames = new DoubleKeyFrameCollection
            {
                new LinearDoubleKeyFrame(show ? MainWindow.Current.Width : 0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))),
                new LinearDoubleKeyFrame(show ? 0 : MainWindow.Current.Width, KeyTime.FromTimeSpan(time)),
            },
            DecelerationRatio = 1
        };
        Storyboard.SetTargetName(pathAnimation, "AnimatedTranslateTransform");
        Storyboard.SetTargetProperty(pathAnimation, new PropertyPath(TranslateTransform.XProperty));

        // Create the animation storyboard.
        var animation = new Storyboard
        {
            Children = { pathAnimation }
        };
        
        TranslateTransform objAnimatedTranslateTransform = new TranslateTransform();
        
        this.RegisterName("AnimatedTranslateTransform", objAnimatedTranslateTransform);

        TransformGroup objTransformGroup = new TransformGroup();
        objTransformGroup.Children.Add(objAnimatedTranslateTransform);
        // Replaces any existing render transform on the view.
        this.RenderTransform = objTransformGroup;

        _disableInteraction = true;
        // Clicks come back before complete runs, so complete may start another animation.
        pathAnimation.Completed += (s, e) =>
        {
            _disableInteraction = false;
            complete?.Invoke();
        };
        
        // Begin the animation.
        animation.Begin(this);
        _registeredNames = true;
    }

    private void DoFadeAnimation(bool show, Action? complete)
    {
        // Fixed 200 ms; showing fades opacity 0 to 1, hiding 1 to 0.
        var time = TimeSpan.FromMilliseconds(200);

        var animation = new DoubleAnimation
        {
            From = !show ? 1 : 0,
            To = show ? 1 : 0,
            Duration = time,
            DecelerationRatio = 1
        };
        _disableInteraction = true;
        animation.Completed += (s, e) =>
        {
            _disableInteraction = false;
            complete?.Invoke();
        };
        // SnapshotAndReplace drops any opacity animation still running, so a close during the show
        // fade takes over.
        BeginAnimation(OpacityProperty, animation, HandoffBehavior.SnapshotAndReplace);
    }
    
    private void DoFadeBounceAnimation(bool show, Action? complete)
    {
        if (_registeredNames)
        {
            UnregisterName("AnimatedScaleTransform");
        }

        var time = TimeSpan.FromMilliseconds(200);
        
        // Opacity applies to the whole view while scaling applies only to Content; both last 200
        // ms.
        var opacity = new DoubleAnimation
        {
            From = !show ? 1 : 0,
            To = show ? 1 : 0,
            Duration = time,
            DecelerationRatio = 1
        };
        
        // Create the animation path.
        var scaleAnimationY = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames = new DoubleKeyFrameCollection
            {
                new LinearDoubleKeyFrame(show ? 0.9 : 1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))),
                new LinearDoubleKeyFrame(show ? 1 : 0.9, KeyTime.FromTimeSpan(time)),
            },
            DecelerationRatio = 1
        };
        Storyboard.SetTargetName(scaleAnimationY, "AnimatedScaleTransform");
        Storyboard.SetTargetProperty(scaleAnimationY, new PropertyPath(ScaleTransform.ScaleYProperty));
        
        var scaleAnimationX = new DoubleAnimationUsingKeyFrames
        {
            KeyFrames = new DoubleKeyFrameCollection
            {
                new LinearDoubleKeyFrame(show ? 0.9 : 1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0))),
                new LinearDoubleKeyFrame(show ? 1 : 0.9, KeyTime.FromTimeSpan(time)),
            },
            DecelerationRatio = 1
        };
        Storyboard.SetTargetName(scaleAnimationX, "AnimatedScaleTransform");
        Storyboard.SetTargetProperty(scaleAnimationX, new PropertyPath(ScaleTransform.ScaleXProperty));

        var animation = new Storyboard
        {
            Children = { scaleAnimationY, scaleAnimationX },
        };
        
        // Content must be a UIElement; the scale runs 0.9 to 1 when showing and 1 to 0.9 when
        // hiding, about its centre.
        ScaleTransform objAnimatedScaleTransform = new ScaleTransform();
        
        this.RegisterName("AnimatedScaleTransform", objAnimatedScaleTransform);

        TransformGroup objTransformGroup = new TransformGroup();
        objTransformGroup.Children.Add(objAnimatedScaleTransform);
        ((UIElement)Content).RenderTransform = objTransformGroup;
        ((UIElement)Content).RenderTransformOrigin = new Point(0.5, 0.5);
        _disableInteraction = true;
        BeginAnimation(OpacityProperty, opacity, HandoffBehavior.SnapshotAndReplace);
        // Only the storyboard's Completed restores input and calls complete; the opacity animation
        // has no handler.
        animation.Completed += (s, e) =>
        {
            _disableInteraction = false;
            complete?.Invoke();
        };
        animation.Begin(this);
        _registeredNames = true;
    }

    /// <inheritdoc />
    public void Close()
    {
        // Removal is handled by MainWindow; this view plays no animation here itself.
        MainWindow.Current.CloseView(this);
    }   

    /// <summary>
    /// Animation Styles
    /// </summary>
    public enum AnimationStyles
    {
        /// <summary>
        /// None skips animation and calls complete at once.
        /// </summary>
        None,
        Scroll,
        FadeBounce,
        Fade,
    }
    #endregion
}
