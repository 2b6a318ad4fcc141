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
        /// <summary>
        /// Last seen values, so a repeated change notification does not restart or stop the
        /// animation twice.
        /// </summary>
        private Visibility? _oldVisibility;
        private bool? _oldIsVisible;

        public Spinner()
        {
            InitializeComponent();

            // Both Visibility and IsVisible are watched: Visibility covers this control's own
            // setting, IsVisible also changes when an ancestor is hidden or shown.
            DependencyPropertyDescriptor
                .FromProperty(VisibilityProperty, typeof(Spinner))
                .AddValueChanged(this, this.OnVisibilityChanged);

            DependencyPropertyDescriptor
                .FromProperty(IsVisibleProperty, typeof(Spinner))
                .AddValueChanged(this, this.OnIsVisibleChanged);

            // The storyboard is defined in the XAML resources; a missing key fails construction
            // here instead of at first play.
            _anitmtionStoryboard = Resources["Storyboard"] as Storyboard ?? throw new ArgumentNullException("Stoyboard");

            // Change notifications may fire before the control is in the tree, so the state is
            // evaluated once more when loaded.
            Loaded += (s, e) => this.UpdateAnimation();
        }

        private void OnIsVisibleChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Plays only when the control is Visible and IsUserVisible() holds. Stops only when
        /// Visibility itself is not Visible; when only IsUserVisible() is false, whatever is
        /// running keeps running.
        /// </summary>
        private void UpdateAnimation()
        {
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

        /// <summary>
        /// _playingAnimation keeps Stop and Begin paired, so repeated calls are no-ops.
        /// </summary>
        private void StopAnimation()
        {
            if (!_playingAnimation)
            {
                return;
            }

            _anitmtionStoryboard.Stop();
            _playingAnimation = false;
        }

        private void PlayAnimation()
        {
            if (_playingAnimation)
            {
                return;
            }

            BeginStoryboard(_anitmtionStoryboard);
            _playingAnimation = true;
        }

        private bool _playingAnimation;
        private Storyboard _anitmtionStoryboard;

        #region IProgressBar Members

        public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
        public string? Text
        { 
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
