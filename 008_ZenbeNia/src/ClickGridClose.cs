/*
 * Runs a supplied action when a left-button press on the given element is followed by a release on
 * it. The constructor attaches both mouse handlers, and they share the press flag.
 */
using System.Windows;
using System.Windows.Input;

namespace ZenbeNia
{
    internal class ClickGridClose
    {
        private readonly UIElement _containerGrid;
        private readonly System.Action _action;
        /// <summary>
        /// Set by a press and cleared by every release, so a release without an earlier press does
        /// not run the action.
        /// </summary>
        private bool _isMouseDown;

        public ClickGridClose(UIElement containerGrid, System.Action action)
        {
            _containerGrid = containerGrid;
            _action = action;
            containerGrid.MouseLeftButtonDown += new MouseButtonEventHandler(ContainerGrid_MouseLeftButtonDown);
            containerGrid.MouseLeftButtonUp += new MouseButtonEventHandler(ContainerGrid_MouseLeftButtonUp);
        }

        private void ContainerGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown)
            {
                _action.Invoke();
            }
            _isMouseDown = false;
        }

        private void ContainerGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender == (object)_containerGrid)
            {
                _isMouseDown = true;
            }
        }
    }
}
