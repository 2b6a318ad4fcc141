/*
 * Holds the search query text and the item types it should cover.
 */
namespace ZenbeNia.Public.Model.Search
{
    public class SearchRequest
    {
        public SearchItemType[] ItemTypes { get; set; }
        public string Query { get; set; }
    }
}
