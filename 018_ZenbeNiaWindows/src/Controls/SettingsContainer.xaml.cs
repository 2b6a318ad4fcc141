/*
 * Wraps a settings row around any content, giving its template label text and an icon. A mouse
 * press anywhere on the row is passed to the control inside it. Setting Icon recomputes IconData
 * through UiExtensions.ConvertToIconResource. On mouse down, the content and its descendants are
 * searched first for an enabled ExtendedComboBox, whose drop-down is opened, and otherwise for an
 * enabled ExtendedTextBox, which gets focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DependencyProperty = System.Windows.DependencyProperty;
using FrameworkElement = System.Windows.FrameworkElement;
using Thickness = System.Windows.Thickness;
using UserControl = System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Controls;

public class SettingsContainer : UserControl
{
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(SettingsContainer),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IconDataProperty =
        DependencyProperty.Register("IconData", typeof(StreamGeometry), typeof(SettingsContainer),
            new PropertyMetadata(null));

    /// <summary>
    /// The changed callback keeps IconData in step when Icon is set from XAML, a binding or a
    /// style, since WPF writes those through SetValue and skips the CLR setter; it fires only when
    /// the value changes.
    /// </summary>
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register("Icon", typeof(ExtendedButtonIcon), typeof(SettingsContainer),
            new PropertyMetadata(ExtendedButtonIcon.None,
                (o, args) => (o as SettingsContainer)?.UpdateIcon()));

    public static readonly DependencyProperty IconSizeProperty =
        DependencyProperty.Register("IconSize", typeof(double), typeof(SettingsContainer),
            new PropertyMetadata(0.0));

    public static readonly DependencyProperty IconMarginProperty =
        DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(SettingsContainer),
            new PropertyMetadata(new Thickness(0)));

    public SettingsContainer()
    {
        MouseDown += SettingsContainer_MouseDown;
    }

    public StreamGeometry IconData
    {
        get => (StreamGeometry)GetValue(IconDataProperty);
        set => SetValue(IconDataProperty, value);
    }

    public ExtendedButtonIcon Icon
    {
        get => (ExtendedButtonIcon)GetValue(IconProperty);
        // Calling UpdateIcon here as well refreshes IconData from code even when Icon keeps the
        // same value and the callback does not fire.
        set
        {
            SetValue(IconProperty, value);
            UpdateIcon();
        }
    }

    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    public Thickness IconMargin
    {
        get => (Thickness)GetValue(IconMarginProperty);
        set => SetValue(IconMarginProperty, value);
    }

    private void SettingsContainer_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Null content or a plain object such as a string has no visual tree to search, so the
        // press does nothing.
        if (Content is not DependencyObject content)
        {
            return;
        }

        var comboBoxControl = GetContentControl<ExtendedComboBox>(content);
        // A combo box takes precedence over a text box; a missing or disabled one falls through to
        // the next check.
        if (comboBoxControl is { Enabled: true })
        {
            comboBoxControl.cbComboBox.IsDropDownOpen = true;
            return;
        }

        var textboxControl = GetContentControl<ExtendedTextBox>(content);
        if (textboxControl is { Enabled: true })
        {
            textboxControl.Focus();
            return;
        }
    }

    private T? GetContentControl<T>(DependencyObject contentControl) where T : DependencyObject
    {
        // The content itself is tested first, so a directly hosted control is found without
        // searching its children; the result is null when neither matches.
        return (contentControl as T) ?? contentControl.GetChildOfType<T>();
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    private void UpdateIcon()
    {
        IconData = UiExtensions.ConvertToIconResource(Icon);
    }
}
