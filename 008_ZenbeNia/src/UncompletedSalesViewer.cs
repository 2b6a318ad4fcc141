namespace ZenbeNia
{
    public class UncompletedSalesViewer : ZenbeNia.Controls.General.AsyncDialog
    {
    }
}
