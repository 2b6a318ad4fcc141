using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// A list the user scrolls by dragging it with a finger or the mouse, as on a touch screen.
    /// </summary>
    public class DraggableListView : ListView
    {
        public DraggableListView()
        {
            ScrollViewer.SetPanningMode(this, PanningMode.VerticalOnly);
            Stylus.SetIsPressAndHoldEnabled(this, false);
        }

        public bool HasSelectedItem => SelectedItem != null;

        public System.Collections.Generic.List<T> ToList<T>() => System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<T>(Items));
    }
}
