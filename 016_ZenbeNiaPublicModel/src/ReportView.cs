/*
 * A saved report view entity with a name, grouping values, a metrics value, a date setting and a
 * view type, plus default and global flags, an optional staff id and an amount.
 */
namespace ZenbeNia.Public.Model
{
    public class ReportView : EntityBase
    {
        public ReportView(int id) : base(id)
        {
        }

        public string Name { get; set; }
        public int Group { get; set; }
        public int? Group2 { get; set; }
        public int Metrics { get; set; }
        public ReportViewDate Date { get; set; }
        public bool Default { get; set; }
        public ReportViewType ViewType { get; set; }
        public int? StaffId { get; set; }
        public bool Global { get; set; }
        public decimal Amount { get; set; }
    }
}
