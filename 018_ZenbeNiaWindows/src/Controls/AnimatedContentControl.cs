/*
 * Slides the old content out and the new content in whenever Content changes. The old content is
 * captured as a bitmap snapshot that is painted into a template shape. That shape then slides away
 * while the live content presenter slides in from the opposite edge. OnApplyTemplate must run
 * first to locate both template parts; until then, content changes pass through without animation.
 * The AnimationDirection value picks the axis, duration and easing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace ZenbeNia.Windows.Controls
{
    [TemplatePart(Name = "PART_PaintArea", Type = typeof(Shape))]
    [TemplatePart(Name = "PART_MainContent", Type = typeof(ContentPresenter))]
    public class AnimatedContentControl : ContentControl
    {
        /// <summary>
        /// Stays null if the template has no shape named PART_PaintArea, and then content changes
        /// are not animated.
        /// </summary>
        private Shape _paintArea;
        private ContentPresenter _mainContent;

        public static readonly DependencyProperty AnimationDirectionProperty =
            DependencyProperty.Register("AnimationDirection", typeof(AnimatedContentControlDirection),
                typeof(AnimatedContentControl),
                new PropertyMetadata(AnimatedContentControlDirection.Vertical));

        static AnimatedContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AnimatedContentControl),
                new FrameworkPropertyMetadata(typeof(AnimatedContentControl)));
        }

        override public void OnApplyTemplate()
        {
            _paintArea = Template.FindName("PART_PaintArea", this) as Shape;
            _mainContent = Template.FindName("PART_MainContent", this) as ContentPresenter;
            base.OnApplyTemplate();
        }

        public AnimatedContentControlDirection AnimationDirection
        {
            get => (AnimatedContentControlDirection) GetValue(AnimationDirectionProperty);
            set => SetValue(AnimationDirectionProperty, value);
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            // Animates only when both parts exist and the presenter already shows something, so
            // the first content assignment appears without a transition.
            if (_paintArea != null && _mainContent?.Content != null)
            {
                // The snapshot is taken before the base call, while the presenter still renders
                // the outgoing content.
                _paintArea.Fill = CreateBrushFromVisual(_mainContent);

                // A null fill means the control has no size yet (zero width or height), so the
                // change is applied with no animation.
                if (_paintArea.Fill == null)
                {
                    base.OnContentChanged(oldContent, newContent);
                    return;
                }

                BeginAnimateContentReplacement();
            }

            base.OnContentChanged(oldContent, newContent);
        }

        /// <summary>
        /// Both branches give each element a fresh TranslateTransform, so a new change replaces any
        /// running slide instead of stacking offsets.
        /// </summary>
        private void BeginAnimateContentReplacement()
        {
            TranslateTransform currentContentXform, oldContentXform;

            if (AnimationDirection == AnimatedContentControlDirection.Vertical)
            {
                currentContentXform = new TranslateTransform();
                oldContentXform = new TranslateTransform();
                _paintArea.RenderTransform = oldContentXform;
                _mainContent.RenderTransform = currentContentXform;
                _paintArea.Visibility = Visibility.Visible;

                // With ActualWidth 300, the new content moves from X 300 to 0 while the snapshot
                // moves from 0 to -300, so the two stay edge to edge.
                currentContentXform.BeginAnimation(TranslateTransform.XProperty,
                    CreateAnimation(ActualWidth, 0));
                // Hides the snapshot once it has left, so it does not cover the presenter
                // afterwards.
                oldContentXform.BeginAnimation(TranslateTransform.XProperty,
                    CreateAnimation(0, -ActualWidth, (s, e) => _paintArea.Visibility = Visibility.Hidden));
            }
            else
            {
                currentContentXform = new TranslateTransform();
                oldContentXform = new TranslateTransform();
                _paintArea.RenderTransform = oldContentXform;
                _mainContent.RenderTransform = currentContentXform;
                _paintArea.Visibility = Visibility.Visible;

                // The vertical slide works the same way: with ActualHeight 200, the new content
                // starts 200 below and the snapshot leaves toward -200.
                currentContentXform.BeginAnimation(TranslateTransform.YProperty, CreateAnimation(ActualHeight, 0));
                oldContentXform.BeginAnimation(TranslateTransform.YProperty, CreateAnimation(0, -ActualHeight, 
                    (s, e) => _paintArea.Visibility = Visibility.Hidden));
            }
        }

        /// <summary>
        /// The Vertical setting gives a 0.5 s BackEase with amplitude 0.5, which overshoots
        /// slightly before settling; any other value gives a plain linear 0.25 s slide.
        /// </summary>
        private AnimationTimeline CreateAnimation(double from, double to, EventHandler whenDone = null)
        {
            if (AnimationDirection == AnimatedContentControlDirection.Vertical)
            {
                var bounceEase = new BackEase { EasingMode = EasingMode.EaseOut, Amplitude = 0.5 };
                var duration = new Duration(TimeSpan.FromSeconds(0.5));
                var animation = new DoubleAnimation(from, to, duration) { EasingFunction = bounceEase};
                if (whenDone != null)
                    animation.Completed += whenDone;
                // The Completed handler is attached before Freeze, which makes the timeline
                // read-only.
                animation.Freeze();
                return animation;
            }
            else
            {
                var duration = new Duration(TimeSpan.FromSeconds(0.25));
                var animation = new DoubleAnimation(from, to, duration);
                if (whenDone != null)
                    animation.Completed += whenDone;
                animation.Freeze();
                return animation;
            }
        }

        private Brush CreateBrushFromVisual(Visual v)
        {
            if (v == null)
                throw new ArgumentNullException(nameof(v));

            // The size is truncated to whole pixels, so a width of 0.6 becomes 0 and the method
            // returns null.
            var width = (int) ActualWidth;
            var height = (int) ActualHeight;
            if (width == 0 || height == 0)
                return null;

            // At 96 DPI one pixel matches one device-independent unit, so the bitmap covers the
            // control exactly.
            var targetBitmap = new RenderTargetBitmap(
                width, height,
                96, 96, PixelFormats.Pbgra32);

            targetBitmap.Render(v);

            var brush = new ImageBrush(targetBitmap);
            brush.Freeze();
            return brush;
        }
    }
}
