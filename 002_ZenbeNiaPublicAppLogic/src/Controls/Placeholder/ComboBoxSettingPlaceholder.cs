/*
 * Holds combo box setting state in memory with no change notifications; setting SelectedItem never
 * raises SelectedItemChanged.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Controls.Placeholder
{
    public class ComboBoxSettingPlaceholder : IComboBoxSetting
    {
        public bool SettingsWarningVisible { get; set; }

        public object[] Items { get; set; }

        public object SelectedItem { get; set; }

        public bool Enabled { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }

        public event EventHandler SelectedItemChanged;

        /// <summary>
        /// Each instance gets its own ButtonPlaceholder without a view service.
        /// </summary>
        public IButton Button { get; } = new ButtonPlaceholder();
    }
}
