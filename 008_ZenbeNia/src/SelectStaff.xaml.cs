/*
 * Shows a dialog with one button per staff member and reports the chosen member through a
 * callback. ShowAsync stores the callback, rebuilds the button list and then shows the dialog. A
 * staff button invokes the stored callback with its member and closes the dialog, while cancel
 * closes it without calling back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ZenbeNia.Controls.General;

namespace ZenbeNia {
    /// <summary>
    /// Interaction logic for SelectStaff.xaml.
    /// </summary>
    public partial class SelectStaff : AsyncDialog {
        /// <summary>
        /// Callback handed in by ShowAsync; it is kept in a field because the choice only arrives
        /// later, in a click handler.
        /// </summary>
        Action<StaffMember> _done;

        public SelectStaff() {
            this.InitializeComponent();
        }

        #region IAsyncDialog Members

        public void ShowAsync(List<StaffMember> staffMembers, Action<StaffMember> done) {
            _done = done;
            // Clearing first means a reused dialog lists only the members from the current call,
            // not buttons left over from earlier calls.
            this.StaffList.Children.Clear();
            foreach (StaffMember staff in staffMembers) {
                var btn = new StaffButton(staff);
                btn.Foreground = Brushes.Black;
                btn.Opacity = 0.8;
                btn.Click += this.StaffButton_Click;
                btn.Margin = new Thickness(1);
                this.StaffList.Children.Add(btn);
            }
            Show(null, null);
        }

        private void StaffButton_Click(object sender, RoutedEventArgs e) {
            // The callback runs before Close. If no callback was stored, the member is dropped but
            // the dialog still closes.
            _done?.Invoke((sender as StaffButton).Member);
            Close();
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        #endregion
    }
}
