namespace ZenbeNia.Legacy.BusinessLogic.QueuedApi
{
    public class QueuedApiItemHolder
    {
    }
}
