namespace ZenbeNia.Controls.Tables
{
    public class TableGuestCapture : ZenbeNia.Controls.General.AsyncDialog
    {
    }
}
