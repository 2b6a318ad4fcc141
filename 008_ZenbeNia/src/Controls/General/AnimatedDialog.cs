using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A dialog that covers the main window: it fades in and out, and with ScrollAnimation its content also
    /// slides up as it shows and down as it hides.
    /// </summary>
    public class AnimatedDialog : UserControl
    {
        private static readonly TimeSpan Duration = TimeSpan.FromSeconds(0.25);

        public bool ScrollAnimation { get; set; } = true;

        public AnimatedDialog()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0));
        }

        protected void DoAnimation(bool show, Action complete)
        {
            var fade = new DoubleAnimation(show ? 0 : 1, show ? 1 : 0, Duration);
            fade.Completed += (s, e) => complete?.Invoke();
            BeginAnimation(OpacityProperty, fade);

            if (ScrollAnimation && Content is UIElement content)
            {
                var slide = new TranslateTransform();
                content.RenderTransform = slide;
                slide.BeginAnimation(TranslateTransform.YProperty, new DoubleAnimation(show ? ActualHeight : 0, show ? 0 : ActualHeight, Duration));
            }
        }
    }
}
