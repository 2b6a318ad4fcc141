/*
 * Lets the user pick product options shown grouped by option group, then reads the choice back.
 * OptionsViewModel builds one group view model per group, and each group builds one
 * OptionViewModel per option, pre-selected when that exact instance is in the given selection. In
 * single-selection mode, OptionsViewModel listens to every option's PropertyChanged and clears all
 * other selections across all groups whenever one becomes selected. GetSelectedItems returns the
 * selected options in group order, then item order.
 */
namespace ZenbeNia.Public.AppLogic.ViewModel.ProductOptions
{
    using ZenbeNia.Public.Logic;
    using ZenbeNia.Public.Model;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class OptionsGroupViewModel : ViewModelBase
    {
        private readonly ProductOptionGroup _optionGroup;

        public OptionsGroupViewModel(ProductOptionGroup optionGroup, ProductOption[] selectedOptions, bool anyHaveName)
        {
            this._optionGroup = optionGroup;
            this.AnyHaveName = anyHaveName;
            // AnyHaveName is supplied by the caller and is the same for every group in one
            // OptionsViewModel.
            this.Items = (from oo in optionGroup.Items select new OptionViewModel(oo, selectedOptions)).ToList<OptionViewModel>();
        }

        public string Name =>
            this._optionGroup.Name;

        public bool HasName =>
            !string.IsNullOrEmpty(this.Name);

        public IEnumerable<OptionViewModel> Items { get; }

        public bool AnyHaveName { get; }
    }

    public class OptionsViewModel : ViewModelBase
    {
        public OptionsViewModel(ProductOptionGroup[] options, bool multipleSelection, ProductOption[] selectedOptions)
        {
            // AnyHaveName is true for every group as soon as any group in the array has a
            // non-empty name.
            this.Items = (from o in options select new OptionsGroupViewModel(o, selectedOptions, options.Any<ProductOptionGroup>(oo => !string.IsNullOrEmpty(oo.Name)))).ToList<OptionsGroupViewModel>();
            if (!multipleSelection)
            {
                foreach (OptionsGroupViewModel group in this.Items)
                {
                    foreach (OptionViewModel item in group.Items)
                    {
                        // The single choice spans all groups, not each group. Clearing another
                        // option raises its IsSelected change too, but the handler ignores it
                        // because that option is no longer selected, so the calls do not recurse.
                        item.PropertyChanged += delegate (object s, PropertyChangedEventArgs e) {
                            if ((e.PropertyName == "IsSelected") && (s is OptionViewModel option))
                            {
                                if (option.IsSelected)
                                {
                                    this.DeselectAll(option);
                                }
                            }
                        };
                    }
                }
            }
        }

        private void DeselectAll(OptionViewModel except)
        {
            foreach (OptionsGroupViewModel group in this.Items)
            {
                foreach (OptionViewModel item in group.Items)
                {
                    if (item.IsSelected && !ReferenceEquals(item, except))
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public ProductOption[] GetSelectedItems() => 
            (from o in this.Items from i in from i in o.Items
                where i.IsSelected
                select i select i.Option).ToArray<ProductOption>();

        public IEnumerable<OptionsGroupViewModel> Items { get; set; }
    }

    public class OptionViewModel : ViewModelBase
    {
        private ProductOption _option;
        private bool _isSelected;

        public OptionViewModel(ProductOption option, ProductOption[] selectedOptions)
        {
            this._option = option;
            // Matching is by reference, so an equal but separate ProductOption instance is not
            // pre-selected. The initial value bypasses the setter and raises no event.
            this._isSelected = (selectedOptions != null) && selectedOptions.Any(o => ReferenceEquals(o, option));
        }

        public ProductOption Option =>
            this._option;

        public string Name =>
            this._option.Name;

        public string AddToPrice =>
            this._option.AddToPrice.Format();

        public bool HasAddToPrice =>
            (this._option.AddToPrice != 0M);

        public bool IsSelected
        {
            get => 
                this._isSelected;
            set
            {
                // The event is raised even when the value does not change. This is what drives the
                // single-selection handler.
                this._isSelected = value;
                this.OnPropertyChanged("IsSelected");
            }
        }
    }
}
