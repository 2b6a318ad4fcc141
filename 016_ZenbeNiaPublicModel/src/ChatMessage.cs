/*
 * Holds one chat message with its text, UTC timestamp and FromEvie flag.
 */
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Model
{
    public class ChatMessage
    {
		public UtcDateTime Date { get; set; }

		public string Message { get; set; }

		public bool FromEvie { get; set; }
    }
}
