/*
 * Holds two integers, From and To, for a table swap request.
 */
namespace ZenbeNia.Public.Model.Api
{
    public class TableSwap
    {
        public int From { get; set; }
        public int To { get; set; }
    }
}
