/*
 * Wraps a WPF Slider in a three-column Grid with text blocks on either side and exposes it through
 * ISlider as whole numbers. Every int property passes straight through to the slider's double
 * property, and the slider's ValueChanged is raised again with this control as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// A settings row: a label on the left, the slider, and a label on the right for the value. Text
/// is the left label's.
/// </summary>
public class ExtendedSlider : Grid, ISlider
{
    /// <summary>
    /// With snapping on, the thumb lands on the nearest tick, so TickFrequency sets the step a user
    /// can reach.
    /// </summary>
    private readonly Slider _slider = new() { IsSnapToTickEnabled = true, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(8, 0, 8, 0) };
    private readonly ExtendedTextBlock _left = new() { VerticalAlignment = VerticalAlignment.Center };
    private readonly ExtendedTextBlock _right = new() { VerticalAlignment = VerticalAlignment.Center };

    public ExtendedSlider()
    {
        // Star widths split the space left after the auto value column one to two: with 300 px
        // left over, the left label gets 100 and the slider 200.
        ColumnDefinitions.Add(new ColumnDefinition());
        ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
        ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // The left label gets no column, so it stays in column 0, the default.
        SetColumn(_slider, 1);
        SetColumn(_right, 2);
        Children.Add(_left);
        Children.Add(_slider);
        Children.Add(_right);
        // Listeners get empty args, not the slider's old and new values, so they read Value.
        _slider.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler ValueChanged;

    /// <summary>
    /// The int cast drops any fraction on read: a slider value of 2.7 reads as 2.
    /// </summary>
    public int Min { get => (int)_slider.Minimum; set => _slider.Minimum = value; }
    public int Max { get => (int)_slider.Maximum; set => _slider.Maximum = value; }
    public int Value { get => (int)_slider.Value; set => _slider.Value = value; }
    public int SmallChange { get => (int)_slider.SmallChange; set => _slider.SmallChange = value; }
    public int LargeChange { get => (int)_slider.LargeChange; set => _slider.LargeChange = value; }
    public int TickFrequency { get => (int)_slider.TickFrequency; set => _slider.TickFrequency = value; }

    /// <summary>
    /// This class never writes the right label; callers set it, for example from Value after
    /// ValueChanged.
    /// </summary>
    public ITextBlock LeftLabel => _left;
    public ITextBlock RightLabel => _right;

    public string Text { get => _left.Text; set => _left.Text = value; }
    public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
    public bool Visible { get => Visibility == Visibility.Visible; set => Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
}
