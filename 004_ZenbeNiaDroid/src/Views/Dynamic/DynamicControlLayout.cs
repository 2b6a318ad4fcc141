/*
 * Builds a form by stacking controls vertically in a LinearLayout that the caller supplies. Each
 * Add method creates its control on the shared Context, appends it through AddControl so it gets
 * the common width and top margin, and returns it so the caller can fill it in. BatchUpdate wraps
 * a run of additions and holds layout passes off until the outermost batch ends. Clear empties the
 * layout and disposes the CrudControl children it holds.
 */
using Android.Content;
using Android.Text;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Droid.Views.Crud.Deferred;
using System;
using ZenbeNia.Droid.UI.Crud;
using ZenbeNia.Droid.UI.Crud.Deferred;
using ComboBoxSettingControl = ZenbeNia.Droid.Views.Crud.ComboBoxSettingControl;
using Android.Views;

namespace ZenbeNia.Droid.Views.Dynamic
{
    public class DynamicControlLayout
    {
        private readonly Context _context;
        private readonly LinearLayout _linearLayout;

        public DynamicControlLayout(Context context, LinearLayout linearLayout)
        {
            _context = context;
            _linearLayout = linearLayout;
        }

        /// <summary>
        /// Nesting depth of open batches. Only the change from 0 to 1 and the change from 1 back to
        /// 0 touch the layout. For example, two nested batches take it 0→1→2→1→0, and the layout is
        /// released and re-laid once, at the end.
        /// </summary>
        int _suppressCount;

        /// <summary>
        /// Dispose the result to end the batch. Batches may nest.
        /// </summary>
        public IDisposable BatchUpdate() => new LayoutBatch(this);

        void BeginBatch()
        {
            if (_suppressCount++ == 0)
                _linearLayout.SuppressLayout(true);
        }

        void EndBatch()
        {
            // A surplus EndBatch does nothing, so the count never drops below zero.
            if (_suppressCount == 0) return;
            if (--_suppressCount == 0)
            {
                _linearLayout.SuppressLayout(false);
                // Views added while layout was held off still need measuring, so one layout pass
                // is requested here for the whole batch.
                _linearLayout.RequestLayout();
            }
        }

        sealed class LayoutBatch : IDisposable
        {
            DynamicControlLayout _owner;
            public LayoutBatch(DynamicControlLayout owner) { _owner = owner; _owner.BeginBatch(); }
            /// <summary>
            /// Clearing the owner makes a second Dispose a no-op, so one batch can never end twice.
            /// </summary>
            public void Dispose() { _owner?.EndBatch(); _owner = null; }
        }

        public CrudTextBoxControl AddTextBox()
        {
            var e = new CrudTextBoxControl(_context);
            AddControl(e);
            return e;
        }
        public CrudTextBoxControl AddTextBox(Action<CrudTextBoxControl> created)
        {
            var e = new CrudTextBoxControl(_context);
            AddControl(e);
            // The callback runs after the text box is already in the layout and has its layout
            // parameters.
            created(e);
            return e;
        }
        public CrudTextBlockControl AddTextBlock()
        {
            var e = new CrudTextBlockControl(_context);
            AddControl(e);
            return e;
        }
        public CrudLabelTextBlock AddLabelTextBlock()
        {
            var e = new CrudLabelTextBlock(_context);
            AddControl(e);
            return e;
        }
        public CrudLabelTextBlock AddLabelTextBlock(string label)
        {
            var e = new CrudLabelTextBlock(_context);
            e.Label = label;
            AddControl(e);
            return e;
        }
        public CrudButtonControl AddButton()
        {
            var e = new CrudButtonControl(_context);
            AddControl(e);
            return e;
        }
        public CrudComboBox AddComboBox()
        {
            var e = new CrudComboBox(_context);
            AddControl(e);
            return e;
        }
        public CrudComboBox AddComboBox(Action<CrudComboBox> created)
        {
            var e = new CrudComboBox(_context);
            // Unlike the text box overload, the callback runs before the combo box is added to the
            // layout.
            created(e);
            AddControl(e);
            return e;
        }
        public CrudCheckBoxControl AddCheckBox()
        {
            var e = new CrudCheckBoxControl(_context);
            AddControl(e);
            return e;
        }

        public DeferredCheckBoxControl DeferredCheckBox()
        {
            var deferredControl = new DeferredCheckBoxControl(_context);
            AddControl(deferredControl);
            return deferredControl;
        }

        public CrudTextBoxControl AddMultiLineTextBox()
        {
            var e = new CrudTextBoxControl(_context);
            e.MultiLine = true;
            // The multi-line flag is ORed in, so the class and variation bits already in InputType
            // are kept.
            e.InputType = e.InputType | InputTypes.TextFlagMultiLine;
            AddControl(e);
            return e;
        }
        private void AddControl(Android.Views.View view)
        {
            _linearLayout.AddView(view);
            // This replaces the parameters AddView gave the view. Every control gets the same top
            // margin, taken from the common_padding_middle dimension, so spacing is uniform down
            // the column.
            view.LayoutParameters = UiExtensions.CreateMatchParentWrapContent(lp => lp.TopMargin = UiExtensions.ResourceDimen(_context, Resource.Dimension.common_padding_middle));
        }

        #region Internal control implementations

        internal CrudTextBoxControl AddTextBox(string label, string hint)
        {
            var textBox = new CrudTextBoxControl(_context);
            textBox.Label = label;
            textBox.Hint = hint;
            AddControl(textBox);
            return textBox;
        }
        internal CrudLabelTextBlock AddLabelTextBlockControl(string label, string text)
        {
            var textBox = new CrudLabelTextBlock(_context);
            textBox.Label = label;
            textBox.Text = text;
            AddControl(textBox);
            return textBox;
        }
        internal ComboBoxSettingControl AddComboBoxSetting()
        {
            var comboBox = new ComboBoxSettingControl(_context);
            AddControl(comboBox);
            return comboBox;
        }

        internal DeferredComboBoxSettingControl AddDeferredComboBoxSetting()
        {
            var comboBox = new DeferredComboBoxSettingControl(_context);
            AddControl(comboBox);
            return comboBox;
        }

        internal DeferredComboBox DeferredComboBox()
        {
            var comboBox = new DeferredComboBox(_context);
            AddControl(comboBox);
            return comboBox;
        }

        internal CrudMultiComboBox AddMultiComboBoxControl()
        {
            var comboBox = new CrudMultiComboBox(_context);
            AddControl(comboBox);
            return comboBox;
        }
        internal CachedImageView AddCachedImageView()
        {
            var imageView = new CachedImageView(_context);
            AddControl(imageView);
            return imageView;
        }

        internal DenominationControl AddDenominationControl()
        {
            var dynamicControl = new DenominationControl(_context);
            AddControl(dynamicControl);
            return dynamicControl;
        }

        internal CrudHtmlControl AddHtmlControl()
        {
            var htmlControl = new CrudHtmlControl(_context);
            AddControl(htmlControl);
            return htmlControl;
        }
        internal CrudSliderControl AddSlider()
        {
            var sliderControl = new CrudSliderControl(_context);
            AddControl(sliderControl);
            return sliderControl;
        }
        internal void Clear()
        {
            // Walks from the last child to the first. Removing index i then never shifts a child
            // that has not been visited yet.
            for (int i = _linearLayout.ChildCount - 1; i >= 0; i--)
            {
                // Only CrudControl children are disposed. Other views are just detached.
                if (_linearLayout.GetChildAt(i) is CrudControl crudControl) crudControl.Dispose();
                _linearLayout.RemoveViewAt(i);
            }
        }

        #endregion
    }
}
