/*
 * Shows a dialog that lists caller-supplied actions as stacked buttons under a title, either flat
 * or under bold group headings. Both populating constructors run InitializeComponent first, so the
 * named XAML elements exist before SetUp and the loops touch them. Each generated button runs its
 * item's Action and then asks the dialog to close. The back button's visibility and its cancel
 * callback come from SetUp.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Windows.Resources;
using ZenbeNia.Windows.Views;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for FullScreenSelector.xaml
    /// </summary>
    public partial class FullScreenSelector : DialogView
    {
        /// <summary>
        /// Builds only the XAML layout: no title, back-button wiring or action buttons are added.
        /// </summary>
        public FullScreenSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// creates a full screen selector
        /// </summary>
        /// <param name="title">title to display</param>
        /// <param name="actions">all actions to add</param>
        /// <param name="canCancel">return a cancel button</param>
        /// <param name="cancel">callback for cancel clicked</param>
        public FullScreenSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel)
        {
            InitializeComponent();

            SetUp(title, canCancel, cancel);

            foreach (var item in actions)
            {
                var button = new ExtendedButton();
                button.Content = item.Label;
                button.Margin = new Thickness(0, 12, 0, 0);
                // ConvertToIcon yields a nullable value, so an item without a usable icon gets the
                // default icon value instead of throwing.
                button.Icon = (item.Icon).ConvertToIcon().GetValueOrDefault();
                button.Clicked += (s, e) =>
                {
                    // A null Action is skipped, but the dialog still closes; the action runs
                    // before the close request.
                    item.Action?.Invoke();
                    RequestClose();
                };
                button.Style = ResolvedResources.SecondaryButtonStyle;

                ButtonsContainer.Children.Add(button);
            }
        }

        /// <summary>
        /// creates a full screen selector with grouped items 
        /// </summary>
        /// <param name="title">title to display</param>
        /// <param name="actions">all actions to add, grouped</param>
        /// <param name="canCancel">return a cancel button</param>
        /// <param name="cancel">callback for cancel clicked</param>
        public FullScreenSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel)
        {
            InitializeComponent();

            SetUp(title, canCancel, cancel);

            foreach (var group in actions)
            {
                var label = new TextBlock();
                label.Text = group.Item1;
                label.FontSize = 14;
                label.FontWeight = FontWeights.Bold;
                label.Margin = new Thickness(0, 12, 0, 6);
                ButtonsContainer.Children.Add(label);

                // Buttons in groups get no icon, unlike the flat list.
                foreach (var item in group.Item2)
                {
                    var button = new ExtendedButton();
                    button.Content = item.Label;
                    button.Margin = new Thickness(0, 12, 0, 0);
                    button.Clicked += (s, e) =>
                    {
                        item.Action?.Invoke();
                        RequestClose();
                    };
                    button.Style = ResolvedResources.SecondaryButtonStyle;

                    ButtonsContainer.Children.Add(button);
                }
            }

            // Pulls the whole list up by 6, so the first heading's 12 top margin shows as 6 net.
            ButtonsContainer.Margin = new Thickness(0, -6, 0, 0);
        }

        private void SetUp(string title, bool canCancel, Action cancel)
        {
            btnBack.SetVisibility(canCancel);
            // This handler only invokes cancel and does not call RequestClose itself.
            btnBack.Clicked += (s, e) =>
            {
                cancel?.Invoke();
            };

            TitleText.Text = title;
        }

        /// <summary>
        /// Closes the dialog without invoking the cancel callback passed to SetUp.
        /// </summary>
        private void TitleButton_Click(object sender, RoutedEventArgs e)
        {
            RequestClose();
        }
    }
}
