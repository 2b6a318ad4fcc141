/*
 * Describes a single-panel view that callers assemble at run time from text boxes, text blocks,
 * buttons, combo boxes and check boxes. It has fixed Accept and Cancel buttons and an optional
 * height limit.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Public.AppLogic.View.Dynamic
{
    public interface IDynamicView : IView
    {
        ITextBox AddTextBox();

        IButton Accept { get; }

        IButton Cancel { get; }

        ITextBlock AddTextBlock();

        IButton AddButton();

        IComboBox AddComboBox();

        ICheckBox AddCheckBox();

        int? MaxHeight { get; set; }
        /// <summary>
        /// Returns an IDisposable, so a batch of additions can be wrapped in a using block.
        /// </summary>
        IDisposable BeingUpdates();
    }
}
