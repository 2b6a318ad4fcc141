using System;
using System.Linq;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// A row of segment buttons of which exactly one is active; ActiveSegmentChanged is raised when the user or
    /// the code picks another.
    /// </summary>
    public class Segments : StackPanel
    {
        public event Action ActiveSegmentChanged;

        private int _activeSegmentIndex = -1;

        public Segments()
        {
            Orientation = Orientation.Horizontal;
        }

        public void SetItems(params string[] items)
        {
            Children.Clear();
            foreach (var item in items)
            {
                var segment = new Segment { Content = item };
                segment.Click += (s, e) => ActiveSegmentIndex = Children.IndexOf(segment);
                Children.Add(segment);
            }
            _activeSegmentIndex = -1;
            ActiveSegmentIndex = items.Length > 0 ? 0 : -1;
        }

        public int ActiveSegmentIndex
        {
            get => _activeSegmentIndex;
            set
            {
                var changed = _activeSegmentIndex != value;
                _activeSegmentIndex = value;
                for (var i = 0; i < Children.Count; i++)
                    ((Segment)Children[i]).IsChecked = i == value;
                if (changed)
                    ActiveSegmentChanged?.Invoke();
            }
        }

        /// <summary>
        /// The text of the active segment; setting it activates the segment with that text.
        /// </summary>
        public string ActiveSegment
        {
            get => _activeSegmentIndex < 0 || _activeSegmentIndex >= Children.Count ? null : (string)((Segment)Children[_activeSegmentIndex]).Content;
            set => ActiveSegmentIndex = Children.Cast<Segment>().ToList().FindIndex(s => (string)s.Content == value);
        }
    }
}
