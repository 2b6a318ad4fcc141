/*
 * Wraps a DynamicControlLayout built on the given LinearLayout and presents it as a dynamic dialog
 * tab, so callers can append controls through IDynamicTab. Each Add method forwards to that
 * layout, which creates the control and returns it. The interface-typed methods delegate to their
 * concrete Crud counterparts, so both paths produce the same control. BatchUpdate hands back the
 * layout's own IDisposable, which the caller disposes.
 */
using System;
using Android.Content;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Crud;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Droid.Views.Crud.Deferred;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Droid.UI.Crud.Deferred;

namespace ZenbeNia.Droid.Views.Dynamic
{
    public class ControlListTab : DynamicTab, IDynamicTab
    {
        /// <summary>
        /// The tab and scroll root go to DynamicTab, while the context and layout are used only to
        /// build Controls, which is created once here and never replaced.
        /// </summary>
        public ControlListTab(Context context, DynamicDialogTab tab, ExtendedScrollView root, LinearLayout layout) : base(tab, root)
        {
            Controls = new DynamicControlLayout(context, layout);
        }

        public IDisposable BatchUpdate()
        {
            return Controls.BatchUpdate();
        }

        public DynamicControlLayout Controls { get; }
        /// <summary>
        /// This explicit implementation exposes the inherited Tab through the interface.
        /// </summary>
        ITab IDynamicTab.Tab => Tab;

        public IComboBox AddComboBox()
        {
            return AddComboBoxControl();
        }

        /// <summary>
        /// The deferred variants skip the intermediate Crud*Control methods and call the layout
        /// directly.
        /// </summary>
        public DeferredComboBox AddDeferredComboBox()
        {
            return Controls.DeferredComboBox();
        }

        public ICheckBox AddCheckBox()
        {
            return AddCheckBoxControl();
        }

        public CrudComboBox AddComboBoxControl()
        {
            return Controls.AddComboBox();
        }

        public CrudCheckBoxControl AddCheckBoxControl()
        {
            return Controls.AddCheckBox();
        }

        public DeferredCheckBoxControl DefferedCheckBox()
        {
            return Controls.DeferredCheckBox();
        }

        public ILabelTextBlock AddLabelTextBlock()
        {
            return AddLabelTextBlockControl();
        }

        /// <summary>
        /// The labelled overload calls the layout directly, while the parameterless
        /// AddLabelTextBlock goes through AddLabelTextBlockControl.
        /// </summary>
        public ILabelTextBlock AddLabelTextBlock(string label)
        {
            return Controls.AddLabelTextBlock(label);
        }


        public CrudLabelTextBlock AddLabelTextBlockControl()
        {
            return Controls.AddLabelTextBlock();
        }



        public ITextBox AddMultiLineTextBox()
        {
            return AddMultiLineTextBoxControl();
        }
        public CrudTextBoxControl AddMultiLineTextBoxControl()
        {
            return Controls.AddMultiLineTextBox();
        }

        public ITextBlock AddTextBlock()
        {
            return AddTextBlockControl();
        }
        public CrudTextBlockControl AddTextBlockControl()
        {
            return Controls.AddTextBlock();
        }


        public ITextBox AddTextBox()
        {
            return AddTextBoxControl();
        }

        public ITextBox AddTextBox(string label, string hint)
        {
            return AddTextBoxControl(label, hint);
        }

        public CrudTextBoxControl AddTextBoxControl()
        {
            return Controls.AddTextBox();
        }

        public CrudTextBoxControl AddTextBoxControl(string label, string hint)
        {
            return Controls.AddTextBox(label, hint);
        }

        /// <summary>
        /// The callback overloads pass created on to the layout along with the request, and the
        /// layout decides when to invoke it with the new control.
        /// </summary>
        public CrudTextBoxControl AddTextBoxControl(Action<CrudTextBoxControl> created)
        {
            return Controls.AddTextBox(created);
        }


        public CrudComboBox AddComboBoxControl(Action<CrudComboBox> created)
        {
            return Controls.AddComboBox(created);
        }



        internal CrudButtonControl AddButtonControl()
        {
            return Controls.AddButton();
        }

     


        /// <summary>
        /// This returns nothing, so the caller has no handle on the control it creates.
        /// </summary>
        internal void AddLabelTextBlockControl(string label, string text)
        {
            Controls.AddLabelTextBlockControl(label, text);
        }

        internal ComboBoxSettingControl AddComboBoxSetting()
        {
            return Controls.AddComboBoxSetting();
        }

        internal DeferredComboBoxSettingControl AddDeferredComboBoxSetting()
        {
            return Controls.AddDeferredComboBoxSetting();
        }

        internal CrudMultiComboBox AddMultiComboBoxControl()
        {
            return Controls.AddMultiComboBoxControl();
        }

        internal CachedImageView AddCachedImageView()
        {
            return Controls.AddCachedImageView();
        }

        internal CrudHtmlControl AddHtmlControl()
        {
            return Controls.AddHtmlControl();
        }

        /// <summary>
        /// Empties the layout through Controls.Clear. The Controls instance stays in place, so
        /// later Add calls go to the same layout.
        /// </summary>
        internal void ClearControls()
        {
            Controls.Clear();
        }

        internal Public.AppLogic.Controls.ISlider AddSlider()
        {
            return Controls.AddSlider();
        }
    }
}
