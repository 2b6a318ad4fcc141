/*
 * A toggle button with an added BorderRadius dependency property, which defaults to a radius of 2
 * on every corner, so the value can be set, styled or bound in XAML.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace ZenbeNia.Controls.General
{
	public class Segment : ToggleButton
    {
        public static readonly DependencyProperty BorderRadiusProperty = 
            DependencyProperty.Register(nameof(BorderRadius), typeof(CornerRadius), 
                typeof(Segment), new PropertyMetadata(new CornerRadius(2)));

        public CornerRadius BorderRadius
        {
            get { return (CornerRadius)this.GetValue(Segment.BorderRadiusProperty); }
            set { this.SetValue(Segment.BorderRadiusProperty, value); }
        }
    }
}
