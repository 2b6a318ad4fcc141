using System.Collections.Generic;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// A recent or parked sale of this register in the recall lists; with the table names, a table sale shows its
    /// table.
    /// </summary>
    public class SaleRecallViewModel : ViewModelBase
    {
        private readonly string _tableName;

        public SaleRecallViewModel(Sale sale, Dictionary<int, string> tableNames = null)
        {
            Model = sale;
            if (sale.TableId.HasValue && tableNames != null)
                tableNames.TryGetValue(sale.TableId.Value, out _tableName);
        }

        public Sale Model { get; }

        public override string ToString() =>
            "#" + (Model.RecallId ?? Model.ID) + "  " + Model.Date + "  " + Api.Finance.Format(Api.Finance.GetSaleTotal(Model)) +
            (string.IsNullOrEmpty(_tableName) ? string.Empty : "  " + _tableName);
    }
}
