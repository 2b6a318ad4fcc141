/*
 * Settings screen for the terminal connection. SetupView fills the boxes from the shared
 * VerifoneVXLink object, and Accept writes them back before calling the base Accept. Validate
 * allows only a non-empty address and a port in range. Test and Search run on background tasks
 * through RunAsyncUiTask, and they send dialogs back through UpdateUi.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Eftpos.Verifone.VXLink;

namespace ZenbeNia.Eftpos.Verifone.VxLink
{
	internal class VerifoneVxLinkSettings : EftposConfigureController
	{
		readonly VerifoneVXLink _verifoneVXLink;
		ITextBox _address;
		ITextBox _port;
		ICheckBox _printOnReceiptPrinter;
		ICheckBox _manualReceiptPrinting;

		public VerifoneVxLinkSettings(IViewService viewService, IMessageBox messageBox, VerifoneVXLink verifoneVXLink)
			: base(viewService, messageBox)
		{
			_verifoneVXLink = verifoneVXLink;
		}

		protected override void SetupView()
		{
			View.Title = "Settings";
			View.Accept.Text = "Save";

			_address = AddTextBox();
			_address.Text = _verifoneVXLink.TerminalAddress;
			_address.Label = "IP Address";
			_address.Hint = "Enter terminal IP address";

			_port = AddTextBox();
			_port.Text = _verifoneVXLink.TerminalPort.ToString();
			_port.Label = "Port";
			_port.Hint = "Enter terminal port";

			_printOnReceiptPrinter = AddCheckBox("Print on receipt printer");
			_printOnReceiptPrinter.Checked = _verifoneVXLink.PrintOnReceiptPrinter;
			_printOnReceiptPrinter.CheckedChanged += (s, e) => UpdateDisablePrintOnReceiptPrinter();

			_manualReceiptPrinting = AddCheckBox("Manually print receipts");
			_manualReceiptPrinting.Checked = _verifoneVXLink.ManualReceiptPrinting;
			// Called once here because the handler was attached after Checked was set, so it has
			// not fired yet.
			UpdateDisablePrintOnReceiptPrinter();

			var testButton = AddButton();
			testButton.Text = "Test";
			testButton.Clicked += TestButton_Clicked;

			var searchButton = AddButton();
			searchButton.Text = "Search";
			searchButton.Clicked += SearchButton_Clicked;

			var resetStateButton = AddButton();
			resetStateButton.Text = "Reset State";
			resetStateButton.Clicked += ResetStateButton_Clicked;
		}

		/// <summary>
		/// Manual printing only matters when receipts go to the receipt printer, so its box is
		/// shown only while that option is checked.
		/// </summary>
		void UpdateDisablePrintOnReceiptPrinter()
		{
			_manualReceiptPrinting.Visible = _printOnReceiptPrinter.Checked;
		}

		void TestButton_Clicked(object sender, EventArgs e)
		{
			int port;

			if (!int.TryParse(_port.Text, out port))
			{
				MessageBox.ShowMessage("Error", "Invalid port.");
				return;
			}

			var address = _address.Text;

			if (string.IsNullOrEmpty(address))
			{
				MessageBox.ShowMessage("Error", "Empty terminal address.");
				return;
			}

			// The port is checked before the address, so the background test always gets a parsed
			// port and a non-empty address.
			RunAsyncUiTask(() => TestVxLink(address, port), "Connecting", "Failed to connect to terminal.");
		}

		async Task TestVxLink(string address, int port)
		{
			await Task.Run(async () =>
			{
				var success = false;
				var error = "";

				// The callbacks only set local flags. The loop below polls them and throws after
				// 30 seconds, and that exception leaves the task to RunAsyncUiTask. An empty error
				// string counts as no result yet.
				_verifoneVXLink.Test(address, port,
					() => success = true,
					e => error = e);

				var start = DateTime.Now;

				while (!success && string.IsNullOrEmpty(error))
				{
					await Task.Delay(1);

					if ((DateTime.Now - start).TotalSeconds >= 30)
						throw new Exception("Timout");
				}

				// If both callbacks ran, success wins.
				if (success)
				{
					UpdateUi(() => MessageBox.ShowMessage("Success", "Terminal appears to be working correctly."));
				}
				else
				{
					UpdateUi(() => MessageBox.ShowMessage("Error", error));
				}
			});

		}

		void SearchButton_Clicked(object sender, EventArgs e)
		{
			int port;

			if (int.TryParse(_port.Text, out port))
				RunAsyncUiTask(() => SearchForVxLinkMachines(port), "Searching", "Failed to find any terminals.");
			else
				MessageBox.ShowMessage("Error", "Invalid port " + _port.Text);
		}
		
		async Task SearchForVxLinkMachines(int port)
		{
			await Task.Run(() =>
			{
				// No addresses throws, so the failure reaches RunAsyncUiTask. Picking an address
				// only fills the address box, and nothing is saved until Accept.
				var addresses = EftposSearcher.Search(port);

				if (addresses.Count == 0)
					throw new Exception("Failed to find any terminals.");

				UpdateUi(() => ViewService.ShowSelector("Select Device", addresses.Select(a => new ContextMenuItem(a, () => _address.Text = a)), true));
			});
		}

		async void ResetStateButton_Clicked(object sender, EventArgs e)
		{
			try
			{
				// Button1 is the Cancel choice, so only the destructive choice reaches ResetState.
				// The empty catch keeps exceptions from escaping this async void handler.
				if (await MessageBox.ShowQuestion("Reset State", "Transaction data may be lost!", "Cancel", "Reset State", null, MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
					return;

				_verifoneVXLink.ResetState();
			}
			catch
			{
			}
		}

		protected override void Accept()
		{
			// The address is trimmed before it is stored. int.Parse throws on any text that
			// Validate would reject.
			_verifoneVXLink.TerminalAddress = _address.Text.Trim();
			_verifoneVXLink.TerminalPort = int.Parse(_port.Text);
			_verifoneVXLink.PrintOnReceiptPrinter = _printOnReceiptPrinter.Checked;
			_verifoneVXLink.ManualReceiptPrinting = _manualReceiptPrinting.Checked;
			base.Accept();
		}

		protected override bool Validate()
		{
			int port;

			// The upper bound is exclusive: "23001" passes, while "0", "9999999" and "abc" fail.
			return
				!string.IsNullOrEmpty(_address.Text) &&
				!string.IsNullOrEmpty(_port.Text) &&
				int.TryParse(_port.Text, out port) && port > 0 && port < 9999999;
		}
	}
}
