/*
 * Collects counts for a fixed set of cash denominations, from 0.10 up to 100, and shows their
 * running sum. When accepted, it writes that sum into a NumericTextBox supplied by the caller.
 * ShowCalculateAsync stores the target and rebuilds one OpenRegisterDenomination row per
 * denomination, wiring each row's input. DenominationInput_TextChanged recalculates the displayed
 * total from every row on each edit, and btnAcceptCalculate_Click repeats that sum for the target.
 * ShowCalculateAsync must be called before the accept button is used, since it is what sets the
 * target.
 */
#region

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;

#endregion

namespace ZenbeNia.Controls.SalesScreen.Register
{
    public partial class Calculate : AsyncDialog
    {
        private NumericTextBox _target;
        public Calculate()
        {
            InitializeComponent();
        }

        public void ShowCalculateAsync(NumericTextBox target)
        {
            _target = target;

            // The keypad is switched to whole-number entry with its own Enter button before any
            // rows are built.
            CalculateKeyPad.DisallowDecimal();
            CalculateKeyPad.AddInlineEnterButton();

            CalculateTotalTextBlock.Text = Finance.Format(0M);

            // Clearing first matters because the dialog is reused: without it each call would
            // append another ten rows with duplicate handlers, and the totals would include stale
            // entries.
            DemininationContainer.Children.Clear();

            var demominations = new List<decimal>
            {
                0.10M,
                0.20M,
                0.50M,
                1,
                2,
                5,
                10,
                20,
                50,
                100,
            };

            foreach (var d in demominations)
            {
                var openRegisterDenomination = new OpenRegisterDenomination(d);
                openRegisterDenomination.Margin = new Thickness(0, 0, 0, 6);
                openRegisterDenomination.DenominationInput.TextChanged += DenominationInput_TextChanged;
                // Return moves focus to the next row in container order and selects its text,
                // wrapping from the last row (100) back to the first (0.10), so counts can be
                // keyed in one after another.
                openRegisterDenomination.DenominationInput.KeyUp += (k, u) =>
                {
                    if (u.Key == Key.Return)
                    {
                        for (var i = 0; i < DemininationContainer.Children.Count; i++)
                        {
                            if (DemininationContainer.Children[i] == openRegisterDenomination)
                            {
                                if (i == DemininationContainer.Children.Count - 1)
                                {
                                    ((OpenRegisterDenomination)DemininationContainer.Children[0]).DenominationInput.Focus();
                                    ((OpenRegisterDenomination)DemininationContainer.Children[0]).DenominationInput.SelectAll();
                                    break;
                                }
                                ((OpenRegisterDenomination)DemininationContainer.Children[i + 1]).DenominationInput.Focus();
                                ((OpenRegisterDenomination)DemininationContainer.Children[i + 1]).DenominationInput.SelectAll();
                                break;
                            }
                        }
                    }
                };
                DemininationContainer.Children.Add(openRegisterDenomination);
            }
            CalculateContainer.Visibility = Visibility.Visible;

            ((OpenRegisterDenomination)DemininationContainer.Children[0]).DenominationInput.Focus();

            Show(null);
        }

        /// <summary>
        /// Every child of DemininationContainer is cast to OpenRegisterDenomination here and in the
        /// accept handler, so the container must hold only those rows.
        /// </summary>
        private void DenominationInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            decimal total = 0;

            foreach (OpenRegisterDenomination od in DemininationContainer.Children)
            {
                total += od.Total;
            }

            CalculateTotalTextBlock.Text = Finance.Format(total);
        }

        private void btnAcceptCalculate_Click(object sender, RoutedEventArgs e)
        {
            decimal total = 0;

            foreach (OpenRegisterDenomination od in DemininationContainer.Children)
            {
                total += od.Total;
            }

            // Setting Text raises the target's TextChanged event just as typed input would, so
            // handlers on the target box react to the calculated total.
            _target.Text = total.ToString();
            _target.SelectAll();
            _target.Focus();

            Close();
        }

        private void CancelCalculateButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
