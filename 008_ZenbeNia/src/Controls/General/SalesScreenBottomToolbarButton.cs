namespace ZenbeNia.Controls.General
{
    public class SalesScreenBottomToolbarButton : System.Windows.Controls.Button
    {
    }
}
