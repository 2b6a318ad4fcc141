/*
 * Describes a product option picker. ShowOptions draws the option groups, allows either one
 * selection or many, and takes an array of already selected options. GetSelectedOptions reads the
 * current choice, and SelectedOptionsChanged signals when it changes.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface IOptionsView : IView
    {
        IButton Accept { get; }

        IButton Cancel { get; }

        event EventHandler SelectedOptionsChanged;

        ProductOption[] GetSelectedOptions();

        void ShowOptions(ProductOptionGroup[] options, bool multipleSelection, ProductOption[] selectedOptions);
    }
}
