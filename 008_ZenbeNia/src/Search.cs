using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// A search box: the touch text box the user types into, under a search caption its style gives.
    /// </summary>
    public class Search : UserControl
    {
        public TouchTextBox SearchInput { get; } = new TouchTextBox();

        public Search()
        {
            Content = SearchInput;
        }

        public string Text
        {
            get => SearchInput.Text;
            set => SearchInput.Text = value;
        }

        public new bool Focus() => SearchInput.Focus();
    }
}
