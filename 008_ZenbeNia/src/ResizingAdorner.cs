using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;

namespace ZenbeNia
{
    /// <summary>
    /// A thumb at the bottom right corner of an element of the table editor: dragging it resizes the element, and
    /// letting it go raises AdornerReleased.
    /// </summary>
    public class ResizingAdorner : Adorner
    {
        private readonly ResizeThumb _thumb = new ResizeThumb { Width = 16, Height = 16, Cursor = System.Windows.Input.Cursors.SizeNWSE };
        private readonly VisualCollection _visuals;

        public event EventHandler AdornerReleased;

        public ResizingAdorner(UIElement adornedElement) : base(adornedElement)
        {
            _visuals = new VisualCollection(this) { _thumb };
            _thumb.DragDelta += (s, e) =>
            {
                if (AdornedElement is FrameworkElement element)
                {
                    element.Width = Math.Max(_thumb.Width, element.ActualWidth + e.HorizontalChange);
                    element.Height = Math.Max(_thumb.Height, element.ActualHeight + e.VerticalChange);
                }
            };
            _thumb.DragCompleted += (s, e) => AdornerReleased?.Invoke(this, EventArgs.Empty);
        }

        protected override int VisualChildrenCount => _visuals.Count;

        protected override Visual GetVisualChild(int index) => _visuals[index];

        protected override Size ArrangeOverride(Size finalSize)
        {
            _thumb.Arrange(new Rect(finalSize.Width - _thumb.Width / 2, finalSize.Height - _thumb.Height / 2, _thumb.Width, _thumb.Height));
            return finalSize;
        }
    }
}
