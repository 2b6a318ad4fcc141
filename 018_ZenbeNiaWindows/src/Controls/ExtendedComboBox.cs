using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// ComboBox exposed through IComboBox; Text is the caption shown as its tooltip.
/// </summary>
public class ExtendedComboBox : ComboBox, IComboBox
{
    public ExtendedComboBox()
    {
        SelectionChanged += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler SelectedItemChanged;

    /// <summary>
    /// The combo box itself, for code that opens its drop-down.
    /// </summary>
    internal ComboBox cbComboBox => this;

    public object[] Items
    {
        get => ItemsSource?.Cast<object>().ToArray() ?? Array.Empty<object>();
        set => ItemsSource = value;
    }

    public new string Text
    {
        get => ToolTip as string;
        set => ToolTip = value;
    }

    public bool Enabled
    {
        get => IsEnabled;
        set => IsEnabled = value;
    }

    public bool Visible
    {
        get => Visibility == Visibility.Visible;
        set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }
}
