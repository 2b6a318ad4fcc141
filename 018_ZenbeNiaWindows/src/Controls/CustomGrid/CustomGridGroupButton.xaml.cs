/*
 * Renders a grid group as a button whose rectangle and label take their color, text, margin and
 * corner radius from group data. The data overload stores the brush and then calls the private
 * Refresh, which the IsChecked setter also calls, so the checked state reuses the last stored
 * color.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZenbeNia.Public.Model.ProductGrid;

namespace ZenbeNia.Windows.Controls.CustomGrid;

public partial class CustomGridGroupButton : Button
{
    private bool _isChecked;
    private SolidColorBrush _color;

    public CustomGridGroupButton()
    {
        InitializeComponent();
    }

    public Grid ButtonGrid { get; internal set; }

    public void Refresh(CustomGridGroupData gridItem)
    {
        _color = UiExtensions.IntToBrush(gridItem.Color);
        BackgroundRect.Fill = _color;
        LabelText.Text = gridItem.Label;
        // The rectangle and the label share one margin of 2 when the margin setting is on, and 0
        // otherwise.
        BackgroundRect.Margin = LabelText.Margin = gridItem.Settings.HasFlag(CustomGridGroupSettings.Margin) ? new Thickness(2) : new Thickness(0);
        BackgroundRect.RadiusX = gridItem.Settings.HasFlag(CustomGridGroupSettings.Rounded) ? 4 : 0;
        BackgroundRect.RadiusY = gridItem.Settings.HasFlag(CustomGridGroupSettings.Rounded) ? 4 : 0;

        Refresh();
    }

    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            _isChecked = value;
            Refresh();
        }
    }

    /// <summary>
    /// Checked shows the filled rectangle with white text, while unchecked hides it and paints the
    /// text with the group brush.
    /// </summary>
    private void Refresh()
    {
        BackgroundRect.SetVisibility(_isChecked);
        LabelText.Foreground = _isChecked ? Brushes.White : _color;
    }
}
