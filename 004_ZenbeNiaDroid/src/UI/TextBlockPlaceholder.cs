/*
 * A plain holder for text, enabled and visible state with no view behind it.
 */
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI
{
    public class TextBlockPlaceholder : ITextBlock
    {
        public bool Enabled { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }
    }
}
