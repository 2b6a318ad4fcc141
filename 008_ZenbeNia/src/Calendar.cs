namespace ZenbeNia
{
    public class Calendar : ZenbeNia.Controls.General.AsyncDialog
    {
    }
}
