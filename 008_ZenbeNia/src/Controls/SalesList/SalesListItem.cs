namespace ZenbeNia.Controls.SalesList
{
    public class SalesListItem : System.Windows.Controls.UserControl
    {
    }
}
