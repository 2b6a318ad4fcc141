/*
 * Wraps an inner combo box, a button and a warning element behind the IComboBoxSetting interface,
 * so app logic can drive a setting row without touching WPF types. Most members forward straight
 * to the inner combo box cbItems. Visible and SettingsWarningVisible map booleans onto element
 * visibility through GetVisibility and SetVisibility. TextVisibility is a WPF dependency property
 * that holds Visible until it is set.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls;

public partial class ComboBoxSettingControl : UserControl, IComboBoxSetting
{
    /// <summary>
    /// Sets or retrieves the visibility of the 'Text' component
    /// </summary>
    public static readonly DependencyProperty TextVisibilityProperty =
        DependencyProperty.Register(nameof(TextVisibility), typeof(Visibility), typeof(ComboBoxSettingControl),
                                    new PropertyMetadata(Visibility.Visible));

    public ComboBoxSettingControl()
    {
        InitializeComponent();
        // Subscribed after InitializeComponent because cbItems only exists once the XAML is
        // loaded; the re-raised event keeps the inner combo box as sender, not this control.
        cbItems.SelectedItemChanged += (s, e) => SelectedItemChanged?.Invoke(s, e);
    }


    #region Implementation of IComboBoxSetting
    /// <inheritdoc />
    public IButton Button => btnButton;

    /// <inheritdoc />
    public object[] Items
    {
        get => cbItems.Items;
        set => cbItems.Items = value;
    }

    /// <inheritdoc />
    public object SelectedItem
    {
        get => cbItems.SelectedItem;
        set => cbItems.SelectedItem = value;
    }

    /// <inheritdoc />
    public bool Enabled
    {
        get => cbItems.Enabled;
        set => cbItems.Enabled = value;
    }

    /// <inheritdoc />
    public string Text
    {
        get => cbItems.Text;
        set
        {
            cbItems.Text = value;
            // Raised after the inner text is set, on every assignment even when the value is
            // unchanged; Text is the only member here that raises PropertyChanged.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
        }
    }

    /// <inheritdoc />
    public bool Visible
    {
        get => this.GetVisibility();
        set => this.SetVisibility(value);
    }

    /// <inheritdoc />
    public bool SettingsWarningVisible
    {
        get => pthWarning.GetVisibility();
        set => pthWarning.SetVisibility(value);
    }

    /// <inheritdoc />
    public event EventHandler? SelectedItemChanged;

    /// <inheritdoc />
    public event PropertyChangedEventHandler? PropertyChanged;
    #endregion Implementation of IComboBoxSetting

    #region Implementation of IComboBoxSetting (dependency properties)
    /// <inheritdoc />
    public Visibility TextVisibility
    {
        get => (Visibility)GetValue(TextVisibilityProperty);
        set => SetValue(TextVisibilityProperty, value);
    }
    #endregion Implementation of IComboBoxSetting (dependency properties)
}
