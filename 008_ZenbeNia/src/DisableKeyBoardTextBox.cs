namespace ZenbeNia
{
    public class DisableKeyBoardTextBox : System.Windows.Controls.TextBox
    {
    }
}
