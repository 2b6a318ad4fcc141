/*
 * Asks how many people to split the bill between and passes that whole number to the accept
 * callback. A preset button passes its Tag value at once, while the keypad entry only enables
 * Accept for values from 2 to 98. Close runs before either callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Controls.General;

namespace ZenbeNia.Controls.SalesScreen.Payment
{
    public partial class PeopleSplit
    {
        private Action _cancel;
        private Action<int> _accept;

        public PeopleSplit()
        {
            InitializeComponent();
            // Only whole numbers of people can be typed.
            PeopleSplitCustomKeypad.DisallowDecimal();
        }

        public void ShowAsync(Action cancel, Action<int> accept)
        {
            _cancel = cancel;
            _accept = accept;

            // Accept stays disabled until the emptied entry holds a valid count.
            AcceptPeopleSplit.IsEnabled = false;
            PeopleSplitCustom.Text = string.Empty;
            PeopleSplitCustom.Focus();
            Show(PeopleSplitCustom, null);
        }

        private void PeopleSplitCustom_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler can run before AcceptPeopleSplit is assigned, so that case is skipped.
            // The strict bounds allow only 2 through 98.
            if (AcceptPeopleSplit != null)
                AcceptPeopleSplit.IsEnabled = PeopleSplitCustom.DecimalValue > 1 && PeopleSplitCustom.DecimalValue < 99;
        }

        private void AcceptPeopleSplit_Click(object sender, RoutedEventArgs e)
        {
            SplitByPeople(PeopleSplitCustom.IntValue);
        }

        private void SplitByPeople(int n)
        {
            Close();
            _accept?.Invoke(n);
        }

        private void SplitButton_Click(object sender, RoutedEventArgs e)
        {
            // Each preset button carries its number of people in Tag.
            SplitByPeople(int.Parse((sender as Button).Tag.ToString()));
        }

        private void ExtendedButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
            _cancel?.Invoke();
        }
    }
}
