/*
 * Base of every wire message. Command and Id are excluded from the JSON because the frame header
 * carries them.
 */
using Newtonsoft.Json;

namespace ZenbeNia.RemoteDisplay.Model
{
    public abstract class Message
    {
        [JsonIgnore]
        public abstract string Command { get; }
        [JsonIgnore]
        public int Id { get; set; }
    }
}
