/*
 * An order number range, limited by byte to 0–255, defaulting to 1–99 with auto-generation on.
 */
namespace ZenbeNia.Public.Model
{
    public class OrderNumberConfig
    {
        public byte StartNumber { get; set; } = 1;
        public byte EndNumber { get; set; } = 99;
        public bool AutoGenerate { get; set; } = true;
        public bool AlwaysPrint { get; set; } = false;
    }
}
