namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// This is an enum that can be used in stored procedures to test what dates fall within
    /// </summary>
    public enum ReportViewDate
    {
        /// <summary>
        /// Today is 0. The numbers must stay as written, since other code compares them directly.
        /// </summary>
        Today = 0,
        Yesterday = 1,
        ThisWeek = 2,
        LastWeek=3,
        ThisMonth=4,
        LastMonth=5
    }
}
