/*
 * Receipt options for an Epay request, defaulting to language ENG and type FULLTEXT.
 */
namespace ZenbeNia.Public.Model.Epay.Epay
{
    public class Receipt
    {
        public string LANGUAGE { get; set; } = "ENG";
        public string TYPE { get; set; } = "FULLTEXT";
    }
}
