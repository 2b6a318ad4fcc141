/*
 * Runs a reusable panel as a modal dialog for adding or editing a staff member. The add overload
 * of ShowDialog returns a new StaffMember or null. The edit overload writes the accepted values
 * into the given object and returns whether it was accepted. Both reset the fields, remember the
 * existing staff list and pass _result by reference to VisualHelpers.ShowDialog. The OK button and
 * Enter in the password box set _result to true only when VerifyStaffData passes, and Cancel sets
 * it to false. The picture button only records NewPicturePath for the caller to read, because
 * neither overload puts it into the StaffMember.
 */
using ZenbeNia.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for NewStaff.xaml
    /// </summary>
    public partial class NewStaff : UserControl
    {
        /// <summary>
        /// True only for the edit overload, where an empty password means the old one is kept, so
        /// the missing-password warning is skipped.
        /// </summary>
        bool _editMode = false;

        bool? _result;
        /// <summary>
        /// The member being edited, or null when adding. It is used to skip that member in the
        /// duplicate check and to supply its current picture to the picture selector.
        /// </summary>
        StaffMember _editStaff;
        /// <summary>
        /// The list checked for duplicate usernames and quick login codes; when it is null, no
        /// duplicate check runs.
        /// </summary>
        List<StaffMember> _existingStaff;

        /// <summary>
        /// Gets the path of the picture selected by the user.
        /// </summary>
        public string NewPicturePath { get; private set; }


        public NewStaff()
        {
            InitializeComponent();

            // The panel starts hidden.
            Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The checks run in this order: clash with the employer username, empty full name, empty
        /// username, duplicates, then the password warning. The first failure returns false and
        /// moves focus to the field that caused it.
        /// </summary>
        private bool VerifyStaffData()
        {
            if (UserName.Text == Settings.Default.EmployerUserName)
            {
                MessageBox2.Show("The staff username must not be the same as the employer username.");
                UserName.SelectAll();
                TouchKeyboard.Focus(UserName);
                return false;
            }

            if (string.IsNullOrEmpty(FullName.Text))
            {
                MessageBox2.Show("You must enter a full name.");
                TouchKeyboard.Focus(FullName);
                return false;
            }

            if (string.IsNullOrEmpty(UserName.Text))
            {
                MessageBox2.Show("You must enter a user name.");
                TouchKeyboard.Focus(UserName);
                return false;
            }

            if (_existingStaff != null)
            {
                foreach (StaffMember employee in _existingStaff)
                {
                    // Skipping the edited member stops its own unchanged username or quick login
                    // code from being flagged as a duplicate.
                    if (employee == _editStaff) // ignore changes to the employee we're editing
                        continue;

                    if (employee.UserName == UserName.Text)
                    {
                        MessageBox2.Show("A staff member with this username already exists.");
                        TouchKeyboard.Focus(UserName);
                        return false; // no dupes allowed!
                    }

                    // An empty quick login code is exempt, so any number of staff may have none.
                    if (QuickLogin.Text.Length > 0 && employee.QuickLogin == QuickLogin.Text)
                    {
                        MessageBox2.Show("A staff member with this quick login code already exists.");
                        TouchKeyboard.Focus(QuickLogin);
                        return false; // no dupes allowed!
                    }
                }
            }

            // Applies only when adding. Only a No answer blocks the save; any other answer lets it
            // continue without a password.
            if (!_editMode && string.IsNullOrEmpty(Password.Password) && MessageBox2.Show("It is highly recommended you enter a password for staff members. Continue anyway?") == MessageBoxResult.No)
            {
                TouchKeyboard.Focus(Password);
                return false;
            }

            return true;
        }

        private void FullName_EnterPressed(object sender, EventArgs e)
        {
            TouchKeyboard.Focus(UserName);
        }

        private void UserName_EnterPressed(object sender, EventArgs e)
        {
            TouchKeyboard.Focus(Password);
        }

        private void Password_EnterPressed(object sender, EventArgs e)
        {
            // Enter in the password box acts like the OK button.
            if (VerifyStaffData())
                _result = true;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (VerifyStaffData())
                _result = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Lets outside code end the dialog as a cancel.
        /// </summary>
        internal void Cancel()
        {
            _result = false;
        }


        // prepare to add
        public StaffMember ShowDialog(List<StaffMember> existingStaff)
        {
            // Clearing these stops a previous edit from affecting the duplicate check or the
            // picture selector.
            _editStaff = null;
            _result = null;
            _editMode = false;
            _existingStaff = existingStaff;
            Title.Tag = "Add Staff Member";
            OkButton.Content = "Add Staff Member";
            OkButton.Tag = "add";
            Password.Tag = "Password";
            FullName.Text = string.Empty;
            Password.Password = string.Empty;
            UserName.Text = string.Empty;
            QuickLogin.Text = string.Empty;
            // The username can be changed only when adding; the edit overload disables the box.
            UserName.IsEnabled = true;
            Type.SelectedIndex = 0;
            NewPicturePath = string.Empty;
            ciPicture.Visibility = Visibility.Collapsed;
            imgNoPicture.Visibility = Visibility.Visible;
            // run the dialog
            VisualHelpers.ShowDialog(this, FullName, ref _result);

            // The selected picture is not passed to the constructor; the caller reads
            // NewPicturePath instead.
            if (_result.Value)
                return new StaffMember(FullName.Text, UserName.Text, Password.Password, Type.SelectedIndex, QuickLogin.Text);
            else
                return null;
        }

        // prepare to edit
        internal bool ShowDialog(StaffMember editStaff, List<StaffMember> existingStaff)
        {
            _result = null;
            _editMode = true;
            _editStaff = editStaff;
            _existingStaff = existingStaff;
            Title.Tag = "Edit Staff Member";
            OkButton.Content = "Save Changes";
            OkButton.Tag = "save";
            Password.Tag = "New Password";
            FullName.Text = editStaff.FullName;
            Password.Password = string.Empty;
            UserName.Text = editStaff.UserName;
            UserName.IsEnabled = false;
            QuickLogin.Text = editStaff.QuickLogin;
            NewPicturePath = string.Empty;
            // Type 1 maps to index 1 and any other value maps to index 0. For example, a type of 2
            // shows as index 0, and saving writes 0 back.
            switch (editStaff.Type)
            {
                case 1:
                    Type.SelectedIndex = 1;
                    break;
                default:
                    Type.SelectedIndex = 0;
                    break;
            }
            // Shows the stored picture when there is one, otherwise the placeholder image.
            if (!string.IsNullOrEmpty(editStaff.Picture))
            {
                ciPicture.Visibility = Visibility.Visible;
                ciPicture.ImageUrl = editStaff.Picture;
                imgNoPicture.Visibility = Visibility.Collapsed;
            }
            else
            {
                ciPicture.Visibility = Visibility.Collapsed;
                imgNoPicture.Visibility = Visibility.Visible;
            }
            // run the dialog
            VisualHelpers.ShowDialog(this, FullName, ref _result);

            if (_result.Value)
            {
                editStaff.FullName = FullName.Text;
                // The password box starts empty, so accepting without typing a new one keeps the
                // existing password.
                if (!string.IsNullOrEmpty(Password.Password))
                    editStaff.Password = Password.Password;
                editStaff.Type = Type.SelectedIndex;
                editStaff.QuickLogin = QuickLogin.Text;
            }

            // On cancel this returns false and leaves editStaff untouched.
            return _result.Value;
        }

        /// <summary>
        /// Opens the picture selector with the typed full name and the current picture (empty when
        /// adding). Only a PictureSelected result replaces NewPicturePath and the preview; any
        /// other result keeps the earlier choice.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // existing file's name:
            string existingFileName = _editStaff != null ? _editStaff.Picture : string.Empty;
            SelectPicture.SelectPictureResult result = spPicture.ShowDialog(FullName.Text, existingFileName);
            if (result == SelectPicture.SelectPictureResult.PictureSelected)
            {
                NewPicturePath = spPicture.PicturePath;
                ciPicture.Visibility = Visibility.Visible;
                ciPicture.ImageUrl = NewPicturePath;
                imgNoPicture.Visibility = Visibility.Collapsed;
            }
        }
    }
}
