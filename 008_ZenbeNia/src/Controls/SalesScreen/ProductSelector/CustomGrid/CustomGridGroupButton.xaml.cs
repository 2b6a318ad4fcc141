/*
 * One group tab of the custom product grid. BindTo copies the group's colour and label and applies
 * its margin and rounding flags. The IsChecked setter then toggles the look through Refresh.
 * Checked shows the filled rectangle with white text; unchecked hides the rectangle and draws the
 * label in the group colour. Until BindTo runs, _color is null, so an unchecked label would get no
 * foreground.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.SalesScreen.ProductSelector.CustomGrid
{
    /// <summary>
    /// Interaction logic for CustomGridGroupButton.xaml
    /// </summary>
    public partial class CustomGridGroupButton : Button
    {
        #region Properties
        public Grid ButtonGrid { get; internal set; }
        #endregion
        #region Members
        private bool _isChecked;
        private System.Windows.Media.SolidColorBrush _color;
        #endregion
        #region Constructors
        public CustomGridGroupButton()
        {
            InitializeComponent();
        }
        #endregion
        #region Additional
        public void BindTo(CustomGridGroupData gridItem)
        {
            _color = VisualHelpers.IntToBrush(gridItem.Color);
            BackgroundRect.Fill = _color;
            LabelText.Text = gridItem.Label;
            // The Margin flag insets both the rectangle and the label by 2 on every side; without
            // it, both sit flush at 0.
            BackgroundRect.Margin = LabelText.Margin = gridItem.Settings.HasFlag(CustomGridGroupSettings.Margin) ? new Thickness(2) : new Thickness(0);
            // The Rounded flag gives 4-unit corner radii on both axes, and square corners
            // otherwise.
            BackgroundRect.RadiusX = gridItem.Settings.HasFlag(CustomGridGroupSettings.Rounded) ? 4 : 0;
            BackgroundRect.RadiusY = gridItem.Settings.HasFlag(CustomGridGroupSettings.Rounded) ? 4 : 0;
            // Reapplies the current checked state so the new colour takes effect even if IsChecked
            // was set earlier.
            Refresh();
        }
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set 
            {
                _isChecked = value;
                Refresh();
            }
        }
        private void Refresh()
        {
            BackgroundRect.Visibility = VisualHelpers.BoolToVisible(_isChecked);
            // Text is white on the filled rectangle; when unchecked, the colour moves from the
            // background to the text.
            LabelText.Foreground = _isChecked ? System.Windows.Media.Brushes.White : _color;
        }
        #endregion
    }
}
