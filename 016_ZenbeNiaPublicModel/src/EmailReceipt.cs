/*
 * Carries an email address together with receipt text, both plain strings.
 */
namespace ZenbeNia.Public.Model
{
    public class EmailReceipt
    {
        public string Email { get; set; }
        public string Receipt { get; set; }
    }
}
