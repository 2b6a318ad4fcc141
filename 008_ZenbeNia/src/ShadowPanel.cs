using System.Windows.Controls;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// A half-dark sheet laid over the whole window behind a message, so that what lies under it cannot be used.
    /// </summary>
    public class ShadowPanel : Grid
    {
        public ShadowPanel()
        {
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0));
        }
    }
}
