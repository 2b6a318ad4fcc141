namespace ZenbeNia.Legacy.BusinessLogic.QueuedApi
{
    /// <summary>
    /// A call to the newer API waiting to be sent: the controller and the JSON body to post to it.
    /// </summary>
    public class QueuedApiItem
    {
        public string Controller { get; set; }
        public string BodySerialized { get; set; }

        /// <summary>Why the last attempt to send it failed.</summary>
        public string Error { get; set; }
    }

    /// <summary>
    /// A queued call and the file that keeps it on disk until it has been sent.
    /// </summary>
    public class QueuedApiItemHolder
    {
        public QueuedApiItemHolder(string itemPath, QueuedApiItem item)
        {
            ItemPath = itemPath;
            Item = item;
        }

        public string ItemPath { get; }
        public QueuedApiItem Item { get; }
    }
}
