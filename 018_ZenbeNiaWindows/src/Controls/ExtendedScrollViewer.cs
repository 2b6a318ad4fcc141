/*
 * Makes scroll bars appear while the content scrolls and hide again after one second without
 * scrolling. OnApplyTemplate finds the named template parts and hides them unless their visibility
 * setting is Visible. Each ScrollChanged then shows the part and starts or restarts a one-second
 * DispatcherTimer, which hides the part and discards itself. On the vertical side the container
 * grid around the bar is hidden; on the horizontal side the bar itself is hidden.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedScrollViewer : ScrollViewer
    {
        /// <summary>
        /// Looked up by name in OnApplyTemplate. Each field stays null if the template lacks that
        /// part, and every use checks for null.
        /// </summary>
        private Grid _verticalScrollBarContainer;
        private ScrollBar _verticalScrollBar;
        private ScrollBar _horizontalScrollBar;
        /// <summary>
        /// Null while no hide is pending. The tick handler sets it back to null, so the next scroll
        /// builds a fresh timer.
        /// </summary>
        private DispatcherTimer _verticalHideTimer;
        private DispatcherTimer _horizontalHideTimer;

        public ExtendedScrollViewer() : base()
        {
            ScrollChanged += ExtendedScrollViewer_ScrollChanged;
            // The viewer itself does not take keyboard focus.
            Focusable = false;

            // Auto is the only vertical setting under which ScrollChanged shows the bar and hides
            // it again with the timer.
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _verticalScrollBarContainer = Template.FindName("PART_VerticalScrollBarContainer", this) as Grid;
            _verticalScrollBar = Template.FindName("PART_VerticalScrollBar", this) as ScrollBar;
            _horizontalScrollBar = Template.FindName("PART_HorizontalScrollBar", this) as ScrollBar;

            // Starts hidden so the bar appears only once scrolling begins; a Visible setting
            // leaves it shown.
            if (_verticalScrollBarContainer != null && VerticalScrollBarVisibility != ScrollBarVisibility.Visible)
            {
                _verticalScrollBarContainer.Visibility = Visibility.Hidden;
            }

            if (_horizontalScrollBar != null && HorizontalScrollBarVisibility != ScrollBarVisibility.Visible)
            {
                _horizontalScrollBar.Visibility = Visibility.Hidden;
            }
        }

        private void ExtendedScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // ScrollChanged is also raised when the extent or viewport changes, not only the
            // offset, so resizing content can flash the bar too.
            if (_verticalScrollBarContainer != null && ComputedVerticalScrollBarVisibility == Visibility.Visible && VerticalScrollBarVisibility == ScrollBarVisibility.Auto)
            {
                _verticalScrollBarContainer.Visibility = Visibility.Visible;

                if (_verticalHideTimer != null)
                {
                    // Stop followed by Start restarts the full one-second countdown, so the bar
                    // stays shown while scrolling continues.
                    _verticalHideTimer.Stop();
                    _verticalHideTimer.Start();
                }
                else
                {
                    _verticalHideTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, (sa, ww) =>
                    {
                        _verticalScrollBarContainer.Visibility = Visibility.Hidden;

                        _verticalHideTimer.Stop();
                        _verticalHideTimer = null;
                    }, Dispatcher);
                    _verticalHideTimer.Start();
                }
            }
            else if (_verticalScrollBarContainer != null && _verticalScrollBar != null)
            {
                // Outside the Auto case, the container's visibility is set from whether the bar's
                // Maximum is above 0, that is, whether there is any range to scroll.
                _verticalScrollBarContainer.SetVisibility(_verticalScrollBar.Maximum > 0);
            }

            // Follows the same pattern as the vertical side, but applies it to the bar itself
            // because no horizontal container part is looked up.
            if (_horizontalScrollBar != null && ComputedHorizontalScrollBarVisibility == Visibility.Visible && HorizontalScrollBarVisibility == ScrollBarVisibility.Auto)
            {
                _horizontalScrollBar.Visibility = Visibility.Visible;

                if (_horizontalHideTimer != null)
                {
                    _horizontalHideTimer.Stop();
                    _horizontalHideTimer.Start();
                }
                else
                {
                    _horizontalHideTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, (sa, ww) =>
                    {
                        _horizontalScrollBar.Visibility = Visibility.Hidden;

                        _horizontalHideTimer.Stop();
                        _horizontalHideTimer = null;
                    }, Dispatcher);
                    _horizontalHideTimer.Start();
                }
            }
        }
    }
}
