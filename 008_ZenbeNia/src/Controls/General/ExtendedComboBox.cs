namespace ZenbeNia.Controls.General
{
    public class ExtendedComboBox : System.Windows.Controls.ComboBox
    {
    }
}
