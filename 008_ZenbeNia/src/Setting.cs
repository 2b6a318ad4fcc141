using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// One on/off setting of an editor: a check box with a label, a title and a longer description. Used marks a
    /// setting that the edited item has been given, as against one left at its default.
    /// </summary>
    public class Setting : CheckBox
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register(nameof(Label), typeof(string), typeof(Setting));
        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(nameof(Description), typeof(string), typeof(Setting));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(Setting));

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public string Description
        {
            get => (string)GetValue(DescriptionProperty);
            set => SetValue(DescriptionProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool Used { get; set; }

        /// <summary>A setting is on or off: no third state.</summary>
        public new bool IsChecked
        {
            get => base.IsChecked == true;
            set => base.IsChecked = value;
        }

        public Setting()
        {
            SetBinding(ContentProperty, new System.Windows.Data.Binding(nameof(Label)) { Source = this });
            Checked += (s, e) => Used = true;
            Unchecked += (s, e) => Used = true;
        }
    }
}
