/*
 * Converts WPF solid brushes to and from HTML-style colour strings by going through System.Drawing
 * colours. ColorTranslator.ToHtml writes no alpha for an unnamed colour, so a round trip gives an
 * opaque colour.
 */
using System.Drawing;
using System.Windows.Media;
using Color = System.Windows.Media.Color;

namespace ZenbeNia
{
    static class SkinExtensions
    {
        public static string ToSkinString(this SolidColorBrush brush)
        {
            return ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B));
        }

        public static SolidColorBrush ToSolidColorBrush(this string color)
        {
            var systemcolor = ColorTranslator.FromHtml(color);
            return new SolidColorBrush(Color.FromArgb(systemcolor.A, systemcolor.R, systemcolor.G, systemcolor.B));
        }
    }
}
