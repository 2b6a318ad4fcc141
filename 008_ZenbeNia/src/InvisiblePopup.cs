namespace ZenbeNia
{
    public class InvisiblePopup : System.Windows.Controls.Primitives.Popup
    {
    }
}
