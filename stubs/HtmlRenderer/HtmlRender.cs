// Stands in for TheArtOfDev.HtmlRenderer.WinForms.HtmlRender: a plain renderer that lays out only
// the text of the HTML (block tags break lines), with GDI+ DrawString.
using System;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using TheArtOfDev.HtmlRenderer.Core;
using TheArtOfDev.HtmlRenderer.Core.Entities;

namespace TheArtOfDev.HtmlRenderer.WinForms
{
    public static class HtmlRender
    {
        /// <summary>
        /// Unlike HTML Renderer, which lays out tags, CSS and images, this stub ignores cssData and
        /// both load handlers and draws only the text in 9-point black Arial, so sizes and output
        /// differ from the library's.
        /// </summary>
        public static SizeF RenderGdiPlus(Graphics g, string html, float left, float top, float maxWidth, CssData cssData = null,
            EventHandler<HtmlStylesheetLoadEventArgs> stylesheetLoad = null, EventHandler<HtmlImageLoadEventArgs> imageLoad = null)
        {
            var text = ToText(html);
            using (var font = new Font("Arial", 9f))
            {
                var size = g.MeasureString(text, font, (int)maxWidth);
                g.DrawString(text, font, Brushes.Black, new RectangleF(left, top, maxWidth, size.Height));
                return size;
            }
        }

        public static SizeF MeasureGdiPlus(Graphics g, string html, float maxWidth = 0, CssData cssData = null,
            EventHandler<HtmlStylesheetLoadEventArgs> stylesheetLoad = null, EventHandler<HtmlImageLoadEventArgs> imageLoad = null)
        {
            using (var font = new Font("Arial", 9f))
                return g.MeasureString(ToText(html), font, maxWidth > 0 ? (int)maxWidth : int.MaxValue);
        }

        private static string ToText(string html)
        {
            var s = Regex.Replace(html ?? string.Empty, @"<(head|style|script)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<(br|/p|/div|/tr|/h\d|hr)[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(s).Trim();
        }
    }
}

namespace TheArtOfDev.HtmlRenderer.WinForms.Adapters
{
    public static class FontAdapter
    {
        /// <summary>Display scaling (1 / device pixels per unit) set by the host window.</summary>
        public static double DisplayHackScalingFactor { get; set; } = 1;
    }
}

namespace TheArtOfDev.HtmlRenderer.Core
{
    public sealed class CssData
    {
    }
}

namespace TheArtOfDev.HtmlRenderer.Core.Entities
{
    public sealed class HtmlStylesheetLoadEventArgs : EventArgs
    {
    }

    public sealed class HtmlImageLoadEventArgs : EventArgs
    {
    }
}
