/*
 * Page template parts (head, header and footer), an optional integer colour and a %YEAR%
 * placeholder constant.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class TemplateConfig
    {
        public const string YearConst = "%YEAR%";
        public string Head { get; set; }
        public string Header { get; set; }
        public string Footer { get; set; }
        public int? Color { get; set; }
    }
}
