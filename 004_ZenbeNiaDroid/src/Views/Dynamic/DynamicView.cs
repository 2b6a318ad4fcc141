/*
 * Shows a single-page dialog whose controls are stacked in a DynamicControlLayout. The layout is
 * built over the linearLayout view found in SetupViewInterface. Each IDynamicView Add method
 * forwards to that layout and returns the control as its interface type. The toolbar supplies
 * Accept and a Sort button that is hidden. Subclasses can add a footer and use OnViewLoaded, and
 * callers can group additions with BeingUpdates.
 */
using Android.Content;
using Android.Text;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using System;

namespace ZenbeNia.Droid.Views.Dynamic
{
    class DynamicView : DialogViewBase<IDynamicView>, IDynamicView
    {
        private DynamicControlLayout _controlList;
        private FrameLayout _footerFrame;

        public override int LayoutId => Resource.Layout.DialogView;

        public IButton Cancel => BackButton;

        public IButton Accept { get; private set; }

        public int? MaxHeight { get; set; }

        public ITextBox AddTextBox()
        {
            return _controlList.AddTextBox();
        }

        public ITextBlock AddTextBlock()
        {
            return _controlList.AddTextBlock();
        }

        public ITextBlock AddLabelTextBlock()
        {
            return _controlList.AddLabelTextBlock();
        }

        public ITextBlock AddLabelTextBlock(string label)
        {
            return _controlList.AddLabelTextBlock(label);
        }

        public IButton AddButton()
        {
            return _controlList.AddButton();
        }


        public IComboBox AddComboBox()
        {
            return _controlList.AddComboBox();
        }

        public ICheckBox AddCheckBox()
        {
            return _controlList.AddCheckBox();
        }

        public CachedImageView AddCachedImageView()
        {
            return _controlList.AddCachedImageView();
        }
        public DenominationControl AddDenominationControl()
        {
            return _controlList.AddDenominationControl();
        }
        /// <summary>
        /// _controlList and _footerFrame are set here, so the Add methods, SetFooterView and
        /// BeingUpdates work only after this has run.
        /// </summary>
        public override void SetupViewInterface(Android.Views.View view)
        {
            _controlList = new DynamicControlLayout(Context, view.FindViewById<LinearLayout>(Resource.Id.linearLayout));
            _footerFrame = view.FindViewById<FrameLayout>(Resource.Id.footerFrame);

            Toolbar.InflateMenu(Resource.Menu.edit_menu);

            // Sort is kept only as a local variable, so that it can be hidden. Only Accept is
            // exposed.
            IButton sort = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.action_sort);
            Accept = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.action_save);
            UpdateUi(() =>
            {
                sort.Visible = false;
            });
            // Called after the control layout, footer frame and toolbar buttons are ready.
            OnViewLoaded();
        }

        protected virtual void OnViewLoaded()
        {
        }
        protected void SetFooterView(LinearLayout footer)
        {
            // Each call adds another view to the footer frame, and earlier footers stay in place.
            _footerFrame.AddView(footer);
        }
        public IDisposable BeingUpdates()
        {
            // The caller disposes the result to end the batch. Until the outermost batch ends,
            // layout passes on the control list are held off.
            return _controlList.BatchUpdate();
        }
    }
}
