using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// TextBox exposed through ITextBox. The label shows as the tooltip; the hint (while the box is
/// empty), the prefix and the suffix show through the box's template in App.xaml. The on-screen
/// keyboard opens with the box's keyboard type when it takes focus, and Focused tells the keyboard
/// which box to type into.
/// </summary>
public class ExtendedTextBox : TextBox, ITextBox
{
    public static ExtendedTextBox Focused { get; private set; }

    public static readonly DependencyProperty HintProperty = DependencyProperty.Register(nameof(Hint), typeof(string), typeof(ExtendedTextBox));
    public static readonly DependencyProperty PrefixProperty = DependencyProperty.Register(nameof(Prefix), typeof(string), typeof(ExtendedTextBox));
    public static readonly DependencyProperty SuffixProperty = DependencyProperty.Register(nameof(Suffix), typeof(string), typeof(ExtendedTextBox));

    public ExtendedTextBox()
    {
        TextChanged += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        GotKeyboardFocus += (s, e) =>
        {
            Focused = this;
            MainWindow.Current?.ShowKeyboard(KeyboardType);
        };
        LostKeyboardFocus += (s, e) =>
        {
            if (Focused == this) Focused = null;
            MainWindow.Current?.HideKeyboard();
        };
    }

    public event EventHandler Changed;

    private string _label;
    public string Label
    {
        get => _label;
        set
        {
            _label = value;
            ToolTip = value;
        }
    }

    public string Hint { get => (string)GetValue(HintProperty); set => SetValue(HintProperty, value); }

    /// <summary>
    /// Text shown in front of the value, e.g. a currency sign; it is not part of Text.
    /// </summary>
    public string Prefix { get => (string)GetValue(PrefixProperty); set => SetValue(PrefixProperty, value); }

    /// <summary>
    /// Text shown after the value, e.g. the environment name; it is not part of Text.
    /// </summary>
    public string Suffix { get => (string)GetValue(SuffixProperty); set => SetValue(SuffixProperty, value); }

    public TextBoxKeyboard? KeyboardType { get; set; }

    public string[] Autocomplete { get; set; }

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
