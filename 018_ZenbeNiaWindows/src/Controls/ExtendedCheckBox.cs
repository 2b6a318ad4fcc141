/*
 * Adapts CheckBox to ICheckBox. Both Checked and Unchecked raise a single CheckedChanged, the
 * indeterminate state reads as unchecked, and hiding the box collapses it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

public class ExtendedCheckBox : CheckBox, ICheckBox
{
    public ExtendedCheckBox()
    {
        // Both handlers raise the same event, so subscribers read Checked to learn the new state.
        base.Checked += (s, e) => { CheckedChanged?.Invoke(this, new EventArgs()); };
        base.Unchecked += (s, e) => { CheckedChanged?.Invoke(this, new EventArgs()); };
    }

    public string Text
    {
        get => (string)base.Content;
        set => base.Content = value;
    }

    public bool Checked
    {
        // A null IsChecked (indeterminate) reads as false; setting a bool never produces null.
        get => base.IsChecked ?? false;
        set => base.IsChecked = value;
    }

    public event EventHandler CheckedChanged;

    public bool Enabled
    {
        get => base.IsEnabled;
        set => base.IsEnabled = value;
    }

    public bool Visible
    {
        get => base.Visibility == Visibility.Visible;
        set => base.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }
}
