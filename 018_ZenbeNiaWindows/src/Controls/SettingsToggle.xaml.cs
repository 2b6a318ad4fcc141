/*
 * Turns a check box into a settings row with label text and an icon, and adapts it to ICheckBox
 * through plain bool properties and one change event. The Checked and Unchecked routed events are
 * both forwarded as CheckedChanged. Icon changes recompute IconData through
 * UiExtensions.ConvertToIconResource, from either the property-changed callback or the CLR setter.
 */
using System;
using System.Windows;
using System.Windows.Media;
using ZenbeNia.Public.AppLogic.Controls;
using CheckBox = System.Windows.Controls.CheckBox;
using DependencyProperty = System.Windows.DependencyProperty;
using Thickness = System.Windows.Thickness;
using Visibility = System.Windows.Visibility;

namespace ZenbeNia.Windows.Controls;

public class SettingsToggle : CheckBox, ICheckBox
{
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(SettingsToggle),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty IconDataProperty =
        DependencyProperty.Register("IconData", typeof(StreamGeometry), typeof(SettingsToggle),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IconMarginProperty =
        DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(SettingsToggle),
            new PropertyMetadata(new Thickness(0)));

    /// <summary>
    /// The callback covers Icon values from XAML, bindings or styles, which bypass the CLR setter.
    /// </summary>
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register("Icon", typeof(ExtendedButtonIcon), typeof(SettingsToggle),
            new PropertyMetadata(ExtendedButtonIcon.None,
                (o, args) => (o as SettingsToggle)?.UpdateIcon()));

    public static readonly DependencyProperty IconSizeProperty =
        DependencyProperty.Register("IconSize", typeof(double), typeof(SettingsToggle),
            new PropertyMetadata(0.0));

    public SettingsToggle()
    {
        // base.Checked names the routed event, which the bool Checked property hides by name. Only
        // these two events are hooked, so a move to the indeterminate state raises no
        // CheckedChanged.
        base.Checked += (s, e) => { CheckedChanged?.Invoke(this, new EventArgs()); };
        Unchecked += (s,e) => { CheckedChanged?.Invoke(this, new EventArgs()); };
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public new bool Checked
    {
        // IsChecked is nullable; the indeterminate null state reads as false, and the setter only
        // ever stores true or false.
        get => IsChecked==true;
        set => IsChecked = value;
    }

    public event EventHandler? CheckedChanged;

    public StreamGeometry IconData
    {
        get => (StreamGeometry)GetValue(IconDataProperty);
        set => SetValue(IconDataProperty, value);
    }

    public ExtendedButtonIcon Icon
    {
        get => (ExtendedButtonIcon)GetValue(IconProperty);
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

    public bool Enabled
    {
        get => IsEnabled;
        set => IsEnabled = value;
    }

    public bool Visible
    {
        get => Visibility == Visibility.Visible;
        // False maps to Hidden rather than Collapsed, so the toggle keeps its layout space while
        // invisible.
        set => Visibility = value ? Visibility.Visible : Visibility.Hidden;
    }

    private void UpdateIcon()
    {
        IconData = UiExtensions.ConvertToIconResource(Icon);
    }
}
