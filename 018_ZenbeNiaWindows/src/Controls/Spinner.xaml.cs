/*
 * Runs a looping spinner storyboard only while the control is meant to be seen, and exposes it as
 * an IProgressBar. Loaded attaches change watches on Visibility and IsVisible, and Unloaded
 * removes them. Each watch compares the new value against the last one seen and calls
 * UpdateAnimation, which starts or stops the storyboard. The _playingAnimation flag is shared by
 * PlayAnimation and StopAnimation, so the storyboard is never begun twice or stopped while idle.
 */
namespace ZenbeNia.Windows.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using ZenbeNia.Public.AppLogic.Controls;

    /// <summary>
    /// Interaction logic for Spinner.xaml
    /// </summary>
    public partial class Spinner : UserControl, IProgressBar
    {
        private Visibility? _oldVisibility;
        private bool? _oldIsVisible;

        public Spinner()
        {
            InitializeComponent();

            // The storyboard must be a resource keyed "Storyboard" of type Storyboard; if the
            // lookup or the cast yields null, the constructor throws.
            _animationStoryboard = Resources["Storyboard"] as Storyboard ?? throw new ArgumentNullException("Stoyboard");

            // Changes are watched only while loaded, so the last seen values are taken afresh and
            // the state is evaluated once more when loaded.
            Loaded += (s, e) =>
            {
                this.SetValueChangedHandlers(true);
                _oldVisibility = this.Visibility;
                _oldIsVisible = this.IsVisible;
                this.UpdateAnimation();
            };
            Unloaded += (s, e) => this.SetValueChangedHandlers(false);
        }

        /// <summary>
        /// Both Visibility and IsVisible are watched: Visibility covers this control's own
        /// setting, IsVisible also changes when an ancestor is hidden or shown. The watch is held
        /// only while loaded, because the descriptors keep the control alive.
        /// </summary>
        private void SetValueChangedHandlers(bool attach)
        {
            var visibilityDescriptor = DependencyPropertyDescriptor.FromProperty(VisibilityProperty, typeof(Spinner));
            var isVisibleDescriptor = DependencyPropertyDescriptor.FromProperty(IsVisibleProperty, typeof(Spinner));
            // Removing before adding keeps a repeated Loaded from registering each handler twice.
            visibilityDescriptor.RemoveValueChanged(this, this.OnVisibilityChanged);
            isVisibleDescriptor.RemoveValueChanged(this, this.OnIsVisibleChanged);
            if (attach)
            {
                visibilityDescriptor.AddValueChanged(this, this.OnVisibilityChanged);
                isVisibleDescriptor.AddValueChanged(this, this.OnIsVisibleChanged);
            }
        }

        private void OnIsVisibleChanged(object sender, EventArgs e)
        {
            // Skips notifications that report no change from the value recorded at the last event
            // or at Loaded.
            if (_oldIsVisible == this.IsVisible)
            {
                return;
            }

            _oldIsVisible = this.IsVisible;
            this.UpdateAnimation();
        }

        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            if (_oldVisibility == this.Visibility)
            {
                return;
            }

            _oldVisibility = this.Visibility;
            this.UpdateAnimation();
        }

        private void UpdateAnimation()
        {
            // Plays only when the control's own Visibility is Visible and IsUserVisible() also
            // holds. It stops only when Visibility is not Visible; when Visibility is Visible but
            // IsUserVisible() is false, the current playing state is kept.
            if (this.Visibility == Visibility.Visible && this.IsUserVisible())
            {
                PlayAnimation();
                return;
            }

            if (this.Visibility != Visibility.Visible)
            {
                this.StopAnimation();
            }
        }

        private void StopAnimation()
        {
            if (!_playingAnimation)
            {
                return;
            }

            _animationStoryboard.Stop(this);
            _playingAnimation = false;
        }

        private void PlayAnimation()
        {
            if (_playingAnimation)
            {
                return;
            }

            // isControllable is true so that the later Stop(this) can halt it; SnapshotAndReplace
            // replaces any clocks already running on the targeted properties.
            BeginStoryboard(_animationStoryboard, HandoffBehavior.SnapshotAndReplace, true);
            _playingAnimation = true;
        }

        private bool _playingAnimation;
        private Storyboard _animationStoryboard;

        #region IProgressBar Members

        public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
        public string? Text
        { 
            // The spinner has no text; both reading and writing throw.
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public bool Visible
        {
            get => this.GetVisibility(); set => this.SetVisibility(value);
        }

        #endregion
    }
}
