/*
 * Makes a ScrollViewer scroll by dragging its content with the left button. The preview
 * button-down handler records a start point, the move handler turns it into a drag once the
 * pointer has moved more than 5 pixels along an axis whose scroll bar is visible, and button-up
 * clears both points. Separately, the template's vertical scroll bar container starts collapsed,
 * is shown on every scroll change and is collapsed again after 3 seconds without one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace ZenbeNia
{
    public class DragableScrollViewer : System.Windows.Controls.ScrollViewer
    {
        /// <summary>
        /// Holds the previous pointer position while a drag is active; each move scrolls by the
        /// distance from it and then replaces it.
        /// </summary>
        Point? lastDragPoint;
        /// <summary>
        /// Set on a left press inside the viewport; the drag is armed but not started until the
        /// movement threshold is crossed.
        /// </summary>
        Point? mouseDownPoint;

        public DragableScrollViewer()
        {
            this.ScrollChanged += ViewerHoldHorizontal_ScrollChanged;
        }
        Grid _verticalScrollBarContainer;
        System.Windows.Threading.DispatcherTimer _dt;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no element of this name, the field stays null and the show/hide
            // logic in the scroll handler does nothing.
            _verticalScrollBarContainer =
                this.Template.FindName("PART_VerticalScrollBarContainer", this) as Grid;

            if (_verticalScrollBarContainer != null)
                _verticalScrollBarContainer.Visibility = Visibility.Collapsed;
        }

        private void ViewerHoldHorizontal_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (_verticalScrollBarContainer != null)
            {
                _verticalScrollBarContainer.Visibility = Visibility.Visible;

                // The first scroll creates a 3-second timer; later scrolls restart it, so the bar
                // is collapsed only 3 seconds after the last scroll change.
                if (_dt == null)
                {
                    _dt = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromSeconds(3), System.Windows.Threading.DispatcherPriority.Normal,
                        (sa, ww) =>
                        {
                            _verticalScrollBarContainer.Visibility = Visibility.Collapsed;
                            // Stopping and nulling the timer here makes the next scroll create a
                            // fresh one.
                            _dt.Stop();
                            _dt = null;
                        }, this.Dispatcher);
                    _dt.Start();
                }
                else
                {
                    _dt.Stop();
                    _dt.Start();
                }
                
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            if (this.mouseDownPoint != null)
            {
                var p = e.GetPosition(this);
                var tempDist = Math.Abs(p.X - this.mouseDownPoint.Value.X);
                // && binds tighter than ||, so either a vertical move over 5 pixels with a visible
                // vertical bar, or a horizontal move over 5 pixels with a visible horizontal bar
                // outside a TextBox, starts the drag; e.g. a press at (100,50) and a move to
                // (100,57) qualifies.
                if (Math.Abs(p.Y - this.mouseDownPoint.Value.Y) > 5 && ComputedVerticalScrollBarVisibility == Visibility.Visible
                    || tempDist > 5 && ComputedHorizontalScrollBarVisibility == Visibility.Visible && !(e.OriginalSource is System.Windows.Controls.TextBox))
                {
                    var combo = VisualHelpers.TryFindParent<ComboBox>(e.OriginalSource as DependencyObject);
                    // Returning here leaves mouseDownPoint set, so later moves test the threshold
                    // again.
                    if (combo != null && combo.IsDropDownOpen)
                        return;

                    // The drag starts from the press point, so the first scroll also covers the
                    // pixels moved before the threshold was crossed.
                    this.lastDragPoint = this.mouseDownPoint;
                    this.mouseDownPoint = null;
                    this.Cursor = Cursors.SizeNS;
                    // Capture keeps move and button-up events coming here even when the pointer
                    // leaves the control.
                    this.CaptureMouse();
                }
            }
            if (this.lastDragPoint != null)
            {
                var thisPoint = e.GetPosition(this);
                var currentPoint = this.lastDragPoint.Value;
                double xOffset = thisPoint.X - currentPoint.X;
                double yOffset = thisPoint.Y - currentPoint.Y;



                this.lastDragPoint = thisPoint;
                // Offsets are subtracted so the content follows the pointer: moving down 10 pixels
                // lowers VerticalOffset by 10.
                this.ScrollToHorizontalOffset(this.HorizontalOffset - xOffset);
                this.ScrollToVerticalOffset(this.VerticalOffset - yOffset);
            }

            base.OnPreviewMouseMove(e);
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            var pos = e.GetPosition(this);
            // Presses outside the viewport size, or when neither scroll bar is visible, never arm
            // a drag.
            if (pos.X <= ViewportWidth && pos.Y < ViewportHeight
                && (ComputedVerticalScrollBarVisibility == Visibility.Visible || ComputedHorizontalScrollBarVisibility == Visibility.Visible))
            {
                this.mouseDownPoint = pos;
            }

            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // A null Cursor leaves no local cursor, so the inherited one applies.
            if (Properties.Settings.Default.HideCursor)
                this.Cursor = null;
            else

                this.Cursor = Cursors.Arrow;
            this.ReleaseMouseCapture();
            // Clearing both points ends a pending or active drag alike.
            this.lastDragPoint = null;
            this.mouseDownPoint = null;
            base.OnPreviewMouseLeftButtonUp(e);
        }
        protected override void OnScrollChanged(ScrollChangedEventArgs e)
        {
            base.OnScrollChanged(e);

        }
    }
}
