/*
 * Builds an options dialog from Options2GroupViewModel groups, with one vertical
 * Options2GroupControl per group stacked in the options container. Each group control shows the
 * group name, a min/max label and one Option2Button per item. It listens to its view model's
 * PropertyChanged to keep the label's text, visibility and colour current. Each created control is
 * kept in _groups so OnDestroy can clean up every one of them before the base teardown.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class Options2View : DialogViewBase<IOptionsView>, IOptions2View
    {
        private LinearLayout _optionsContainer;
        public IButton Accept { get; private set; }
        public IButton Cancel => BackButton;
        public IButton Remove { get; private set; }
        public override int LayoutId => Resource.Layout.options2_view;
        public event EventHandler SelectedOptionsChanged;

        private float _scale;

        public override void SetupViewInterface(View view)
        {
            _optionsContainer = view.FindViewById<LinearLayout>(Resource.Id.optionsBrandContainer);
            _scale = Context.Resources.DisplayMetrics.Density;
            Accept = CreateToolbarGenericAccept();
        }

        /// <summary>
        /// Holds every group control added by ShowItems so that OnDestroy can release their event
        /// subscriptions.
        /// </summary>
        private List<Options2GroupControl> _groups =  new List<Options2GroupControl>();
        /// <summary>
        /// A vertical block for one option group. It subscribes to its group's PropertyChanged in
        /// the constructor and needs CleanUp to drop that subscription.
        /// </summary>
        private class Options2GroupControl : LinearLayout
        {
            Options2GroupViewModel _group;
            TextView _header;
            LinearLayout _subheaderContainer;
            TextView _subheaderText;
            List<Option2Button> _buttons = new List<Option2Button>();

            public Options2GroupControl(Context context) : base(context)
            {
            }

            public Options2GroupControl(Context context, Options2GroupViewModel group) : this(context)
            {
                // Margins are given in dp and multiplied by display density; at density 2.0 the 6
                // dp left margin becomes 12 pixels.
                var scale = context.Resources.DisplayMetrics.Density;

                _group = group;
                _group.PropertyChanged += _group_PropertyChanged;
                _header = new TextView(context)
                {
                    TextSize = 16,
                    LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                    {
                        LeftMargin = (int)(6 * scale),
                        BottomMargin = (int)(10 * scale)
                    }
                };
                _header.SetTextColor(Android.Graphics.Color.Black);
                _header.Text = group.Name ?? string.Empty;
                _subheaderContainer = new LinearLayout(context)
                {
                    Orientation = Orientation.Horizontal,
                    LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                    {
                        LeftMargin = (int)(6 * scale),
                        BottomMargin = (int)(10 * scale)
                    }
                };
                _subheaderText = new TextView(context)
                {
                    TextSize = 12
                };
                // Gray marks a min/max rule that is met and red one that is broken; the handler
                // makes the same choice again whenever MinMaxValid changes.
                _subheaderText.SetTextColor(_group.MinMaxValid ? Android.Graphics.Color.Gray : Android.Graphics.Color.Red);
                _subheaderText.Text = group.MinMaxLabel ?? string.Empty;
                _subheaderText.SetVisibility(group.HasMinMaxLabel);
                _subheaderContainer.AddView(_subheaderText);

                AddView(_header);
                AddView(_subheaderContainer);

                // Buttons are added after the header and subheader, so they come below them in the
                // vertical layout. They are also kept in _buttons so CleanUp can reach them.
                foreach (var item in group.Items)
                {
                    var box = new Option2Button(base.Context, item);
                    box.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent)
                    {
                        BottomMargin = (int)(10 * scale),
                        LeftMargin = (int)(6 * scale),
                        RightMargin = (int)(6 * scale),
                        TopMargin = (int)(2 * scale)
                    };
                    _buttons.Add(box);
                    AddView(box);
                }
            }

            /// <summary>
            /// Detaches from the group view model, cleans up each button and clears the list; the
            /// control itself stays in its parent layout.
            /// </summary>
            internal void CleanUp()
            {
                _group.PropertyChanged -= _group_PropertyChanged;
                foreach (var item in _buttons)
                    item.CleanUp();

                _buttons.Clear();
            }

            private void _group_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // Each property is checked on its own, so only the part of the subheader that
                // changed is refreshed.
                if (e.PropertyName == nameof(Options2GroupViewModel.MinMaxLabel))
                {
                    _subheaderText.Text = _group.MinMaxLabel;
                }
                if (e.PropertyName == nameof(Options2GroupViewModel.HasMinMaxLabel))
                {
                    _subheaderText.SetVisibility(_group.HasMinMaxLabel);
                }
                if (e.PropertyName == nameof(Options2GroupViewModel.MinMaxValid))
                {
                    _subheaderText.SetTextColor(_group.MinMaxValid ? Android.Graphics.Color.Gray : Android.Graphics.Color.Red);
                }
            }
        }

        public void ShowItems(IEnumerable<Options2GroupViewModel> items)
        {
            // More than two groups switch the dialog to full screen; two or fewer keep the normal
            // dialog size.
            if (items != null && items.Count() > 2)
            {
                MakeDialogFullScreen();
            }

            // Groups are appended to both the container and _groups, so a second call adds to the
            // groups already shown.
            foreach (var group in items)
            {
                var groupContainer = new Options2GroupControl(Context, group);
                groupContainer.Orientation = Orientation.Vertical;
                groupContainer.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                _optionsContainer.AddView(groupContainer);
                _groups.Add(groupContainer);
            }
        }

        public override void OnDestroy()
        {
            // Unsubscribing here stops the group view models from pointing at views that are being
            // torn down.
            foreach (var group in _groups)
            {
                group.CleanUp();
            }

            base.OnDestroy();
        }
    }
}
