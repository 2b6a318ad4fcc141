/*
 * Builds the screen state for one option group of a sale line and one state per option. The group
 * makes its option states at construction and listens to each of them. Any change on an option
 * makes the group re-announce MinMaxValid, so the hint refreshes after each tap. The label and the
 * validity check both read the group's optional Min and Max.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One option group of a sale line with its options; the hint tells the group's min/max and
    /// whether the selection meets it.
    /// </summary>
    public class Options2GroupViewModel : ViewModelBase
    {
        public Options2GroupViewModel(SaleItem item, ProductOption2Group group, IEnumerable<ProductOption2Item> options)
        {
            Model = group;
            // Options already on the line start selected; a line without any starts from the
            // defaults.
            var selected = item.SelectedOptions2?.Select(o => o.OptionId).ToArray();
            // Defaults apply only when SelectedOptions2 is null. An empty list gives a non-null
            // array, so no option starts selected.
            Items = options.Select(o => new Options2ItemViewModel(o, selected?.Contains(o.Id) ?? o.Default)).ToList();
            foreach (var i in Items)
            {
                // Raises MinMaxValid for any property change of an item, not only IsSelected.
                i.PropertyChanged += (s, e) =>
                {
                    OnPropertyChanged(nameof(MinMaxValid));
                };
            }
        }

        public ProductOption2Group Model { get; }
        public string Name => Model.Name;
        public List<Options2ItemViewModel> Items { get; }

        public string MinMaxLabel
        {
            get
            {
                if (Model.Min.HasValue && Model.Max.HasValue)
                    return Model.Min == Model.Max ? $"Select {Model.Min}" : $"Select {Model.Min} to {Model.Max}";
                if (Model.Min.HasValue)
                    return $"Select at least {Model.Min}";
                return Model.Max.HasValue ? $"Select up to {Model.Max}" : string.Empty;
            }
        }

        public bool HasMinMaxLabel => !string.IsNullOrEmpty(MinMaxLabel);

        public bool MinMaxValid
        {
            get
            {
                var count = Items.Count(i => i.IsSelected);
                // A missing bound places no limit. With Min 1, Max 2 and three options selected,
                // this is false.
                return (!Model.Min.HasValue || count >= Model.Min) && (!Model.Max.HasValue || count <= Model.Max);
            }
        }
    }

    /// <summary>
    /// One option of a group; a tap selects or clears it.
    /// </summary>
    public class Options2ItemViewModel : ViewModelBase
    {
        private bool _isSelected;

        public Options2ItemViewModel(ProductOption2Item model, bool isSelected)
        {
            Model = model;
            _isSelected = isSelected;
        }

        public ProductOption2Item Model { get; }
        public string Name => Model.Name;
        /// <summary>
        /// When AddsToPrice is null, the lifted comparison in HasAddsToPrice is false, so Value is
        /// never read.
        /// </summary>
        public string AddsToPrice => HasAddsToPrice ? "+" + Finance.Format(Model.AddsToPrice.Value) : string.Empty;
        public bool HasAddsToPrice => Model.AddsToPrice > 0;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Notifies even when the value is unchanged.
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }
}
