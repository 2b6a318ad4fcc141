/*
 * Builds one RadioButton per item in a single row, with the item as both content and Tag.
 * SelectedItem reads and writes the choice by comparing Tags with Equals.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// A row of toggle buttons of which one is chosen, exposed through IRadioGroup.
/// </summary>
public class RadioGroup : UniformGrid, IRadioGroup
{
    private object[] _items = Array.Empty<object>();

    public RadioGroup()
    {
        Rows = 1;
    }

    public event EventHandler SelectedItemChanged;

    public void SetItems(object[] items)
    {
        _items = items ?? Array.Empty<object>();
        Children.Clear();
        foreach (var item in _items)
        {
            // The group name comes from this instance's hash code, so buttons of one RadioGroup
            // exclude each other but not those of another.
            var button = new RadioButton { Content = item, GroupName = GetHashCode().ToString(), Tag = item };
            // Raised only on checking, so a switch raises once; setting SelectedItem to a matching
            // value raises it too.
            button.Checked += (s, e) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            Children.Add(button);
        }
    }

    public object SelectedItem
    {
        // Null when no button is checked.
        get => Children.OfType<RadioButton>().FirstOrDefault(b => b.IsChecked == true)?.Tag;
        set
        {
            foreach (var button in Children.OfType<RadioButton>())
                button.IsChecked = Equals(button.Tag, value);
        }
    }

    /// <summary>
    /// Stored only; nothing here shows it.
    /// </summary>
    public string Text { get; set; }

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
