/*
 * Contact settings: an on switch, a recipient string and a template string.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class ContactConfig
    {
        public bool Enabled { get; set; }
        public string To { get; set; }
        public string Template { get; set; }
    }
}
