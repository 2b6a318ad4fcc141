/*
 * Lets the user count cash by typing a count for each denomination from 0.1 to 100, keeping a
 * running total visible. Accept is enabled only while the total is above 0 and below 1,000,000.
 * Accepting pops the screen and passes the total to the Accept callback. Pressing Enter in a field
 * moves focus to the next denomination, and on the last field it accepts if allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController
{
	public class DenominationCalculatorController : ViewControllerBase<IDenomationCalculatorView>
	{
		public Action<decimal> Accept { get; internal set; }
		/// <summary>
		/// Keyed by denomination face value. GetTotal multiplies each key by its field's count.
		/// </summary>
		private readonly Dictionary<decimal, IDenominationControl> _controls;

		public DenominationCalculatorController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
		{
			_controls = new Dictionary<decimal, IDenominationControl>();
		}

		protected override void ViewLoaded()
		{
			var denominations = new decimal[] { 0.1m, 0.2m, 0.5m, 1, 2, 5, 10, 20, 50, 100 };
			foreach (var d in denominations)
			{
				var ctrl = View.AddDenomination();

				ctrl.Text = Finance.Format(d);
				ctrl.Amount.Changed += (s, e) => UpdateTotal();
				ctrl.Amount.KeyboardType = TextBoxKeyboard.Integer;
				ctrl.Amount.Hint = "0";
				ctrl.EnterPressed += Ctrl_EnterPressed;
				_controls.Add(d, ctrl);
			}

			UpdateTotal();
			View.Accept.Clicked += Accept_Clicked;
			View.Accept.Text = "Accept";
			View.Cancel.Clicked += (s, e) => PopViewController();
			View.Cancel.Text = "Cancel";
			View.Title = "Calculator";
		}

		private void Ctrl_EnterPressed(object sender, EventArgs e)
		{
			FocusNextDenominationOrAccept(sender as IDenominationControl);
		}

		private void FocusNextDenominationOrAccept(IDenominationControl denominationControl)
		{
			if (denominationControl == null) return;

			// The next field is the following entry in the dictionary's values. The last field
			// triggers Accept only when the Accept button is enabled.
			var nominationList = _controls.Values.ToList();
			int currentIndex = nominationList.IndexOf(denominationControl);

			if (currentIndex >= 0 && currentIndex < _controls.Count - 1)
			{
				nominationList[currentIndex + 1].Focus();
			}
			else if (currentIndex == nominationList.Count - 1 && View.Accept.Enabled)
			{
				Accept_Clicked(denominationControl, EventArgs.Empty);
			}
		}

		private void Accept_Clicked(object sender, EventArgs e)
		{
			// The total is read before the screen is popped, and the callback runs after the pop.
			var currTotal = GetTotal();
			PopViewController();
			Accept?.Invoke(currTotal);
		}

		private void UpdateTotal()
		{
			View.Accept.Enabled = GetTotal() > 0 && GetTotal() < 1000000;
			View.Total.Text = Finance.Format(GetTotal());
		}

		private decimal GetTotal()
		{
			decimal total = 0;
			foreach (var control in _controls)
			{
				// Empty or non-integer text counts as zero. For example, 3 in the 0.2 field and 2
				// in the 5 field give 0.6 + 10 = 10.6.
				if (int.TryParse(control.Value.Amount.Text, out var count))
				{
					total = total + count * control.Key;
				}
			}
			return total;
		}
	}
}
