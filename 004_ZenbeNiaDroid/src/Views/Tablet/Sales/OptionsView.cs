/*
 * Builds a single- or multiple-choice options dialog from ProductOptionGroup arrays, with one
 * vertical block per group and one OptionButton per option. ShowOptions rebuilds everything from
 * scratch, preselects the buttons whose options are in the given selection and hooks each button
 * to Option_Click. A click toggles the selection, enforces a single choice when needed and raises
 * SelectedOptionsChanged. GetSelectedOptions reads the result back from the buttons.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class OptionsView : DialogViewBase<IOptionsView>, IOptionsView
    {
        private LinearLayout _optionsContainer;
        public IButton Accept { get; private set; }
        public IButton Cancel => BackButton;
        public IButton Remove { get; private set; }
        public override int LayoutId => Resource.Layout.options_view;
        public event EventHandler SelectedOptionsChanged;

        private float _scale;

        public override void SetupViewInterface(View view)
        {
            _optionsContainer = view.FindViewById<LinearLayout>(Resource.Id.optionsBrandContainer);
            _scale = Context.Resources.DisplayMetrics.Density;
            Accept = CreateToolbarGenericAccept();
        }

        /// <summary>
        /// Returns the options of the selected buttons in the order they were added, which is group
        /// by group in display order.
        /// </summary>
        public ProductOption[] GetSelectedOptions()
        {
            return _buttons.Where(b => b.IsSelected).Select(b => b.Model).ToArray();
        }

        private List<OptionButton> _buttons = new List<OptionButton>();
        private bool _multipleSelection;

        public void ShowOptions(ProductOptionGroup[] options, bool multipleSelection, ProductOption[] selectedOptions)
        {
            // Clearing the buttons and views first makes each call replace the earlier dialog
            // content instead of adding to it.
            _buttons.Clear();
            _optionsContainer.RemoveAllViews();
            _multipleSelection = multipleSelection;

            if (options != null && options.Length > 2)
            {
                MakeDialogFullScreen();
            }

            // If any group has a name, every group gets a header, and unnamed groups get an empty
            // one so all the groups stay aligned.
            var hasGroupName = options.Any(g => !string.IsNullOrEmpty(g.Name));

            foreach (var group in options)
            {
                var groupContainer = new LinearLayout(Context);
                groupContainer.Orientation = Orientation.Vertical;
                groupContainer.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                if (hasGroupName)
                {
                    var groupText = new TextView(Context)
                    {
                        TextSize = 16,
                        LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                        {
                            LeftMargin = (int)(6 * _scale),
                            BottomMargin = (int)(10 * _scale)
                        }
                    };
                    groupText.SetTextColor(Color.Black);
                    groupText.Text = group.Name ?? string.Empty;
                    groupContainer.AddView(groupText);
                }

                foreach (var item in group.Items)
                {
                    var box = new OptionButton(Context, item);
                    // Margins are in dp scaled by density; at density 1.5 the 10 dp bottom margin
                    // becomes 15 pixels.
                    box.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                    {
                        BottomMargin = (int)(10 * _scale),
                        LeftMargin = (int)(6 * _scale),
                        RightMargin = (int)(6 * _scale),
                        TopMargin = (int)(2 * _scale)
                    };
                    // Preselection depends on how ProductOption equality works, since Contains
                    // uses it.
                    box.IsSelected = selectedOptions.Contains(item);
                    box.Text = item.Name;
                    box.Price = item.AddToPrice;
                    box.Click += Option_Click;
                    groupContainer.AddView(box);
                    _buttons.Add(box);
                }

                _optionsContainer.AddView(groupContainer);
            }
        }

        private void Option_Click(object sender, EventArgs e)
        {
            var clicked = (OptionButton)sender;
            // The clicked button is toggled first, so in single-choice mode clicking the option
            // that is already selected leaves nothing selected.
            clicked.IsSelected = !clicked.IsSelected;

            // In single-choice mode every other selected button is cleared; with A selected,
            // clicking B selects B and deselects A.
            if (!_multipleSelection)
            {
                foreach (var button in _buttons.Where(b => b.IsSelected))
                {
                    if (button != clicked)
                    {
                        button.IsSelected = false;
                    }
                }
            }

            // Listeners get the clicked button as sender, and are told only after every selection
            // state is final.
            SelectedOptionsChanged?.Invoke(sender, e);
        }
    }
}
