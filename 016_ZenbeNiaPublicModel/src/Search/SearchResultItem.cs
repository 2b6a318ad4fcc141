namespace ZenbeNia.Public.Model.Search
{
    /// <summary>
    /// One hit of a search: which kind of item and its id.
    /// </summary>
    public class SearchResultItem
    {
        public SearchItemType ItemType { get; set; }
        public int ItemId { get; set; }
    }
}
