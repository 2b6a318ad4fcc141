namespace ZenbeNia.Controls.General
{
    public class SaleSearch : System.Windows.Controls.UserControl
    {
    }
}
