using System;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// A take-away order waiting in the queue: its sale and who it is for.
    /// </summary>
    public class TakeAwayItem
    {
        public Sale Sale { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public DateTime Added { get; set; }
    }
}
