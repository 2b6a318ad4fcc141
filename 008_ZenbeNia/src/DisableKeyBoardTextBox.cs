using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{
    /// <summary>
    /// A text box that only takes the keyboard focus: the keys go to the control holding it (the PIN pad reads
    /// them in its PreviewKeyDown), and the box keeps no text of its own.
    /// </summary>
    public class DisableKeyBoardTextBox : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = true;
        }
    }
}
