/*
 * Provides a base for printer settings screens. It sets the shared title and button texts, and
 * invokes an optional Done callback after the view closes. Each helper adds a labelled text box
 * prefilled with a value and returns it, so the derived screen can read the edited text back
 * later. Start and End Bytes boxes stay hidden unless KonamiMode is set or they already hold text.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using System;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
	public abstract class PrinterSettingsViewController
		: DynamicViewController
	{
		public PrinterSettingsViewController(
			IViewService viewService,
			IMessageBox messageBox)
			: base(viewService, messageBox)
		{

		}

		/// <summary>
		/// These setters are internal, so only code in the same assembly can assign them.
		/// </summary>
		public IPrinter Printer { get; internal set; }
		public TargetPrinter PrinterType { get; internal set; }

		public Action Done { get; internal set; }
		/// <summary>
		/// Null until AddCharacterWidthHelper runs; that call also sets it.
		/// </summary>
		public ITextBlock CharacterWidthHelper { get; private set; }
		public bool KonamiMode { get; internal set; }

		/// <summary>
		/// Base closing runs first, then the callback; a null Done is skipped.
		/// </summary>
		public override void ViewClosed()
		{
			base.ViewClosed();

			Done?.Invoke();
		}

		/// <summary>
		/// The texts are set before the base ViewLoaded runs.
		/// </summary>
		protected override void ViewLoaded()
		{
			View.Title = "Printer Settings";
			View.Cancel.Text = "Back";
			View.Accept.Text = "Save";

			base.ViewLoaded();
		}

		protected ITextBox AddCopies(int copies)
		{
			var textbox = AddTextBox();
			textbox.Label = "Number of Copies";
			textbox.KeyboardType = TextBoxKeyboard.Integer;
			textbox.Text = copies.ToString();
			return textbox;
		}

		/// <summary>
		/// Adds the editable width box followed by a read-only hint text block below it.
		/// </summary>
		protected ITextBox AddCharacterWidthHelper(int characterWidth)
		{
			var textbox = AddTextBox();
			textbox.Label = "Character Width";
			textbox.KeyboardType = TextBoxKeyboard.Integer;
			textbox.Text = characterWidth.ToString();

			CharacterWidthHelper = AddTextBlock();
			CharacterWidthHelper.Text = "30 for 52mm\r\n44-48 for 80mm";
			return textbox;
		}

		/// <summary>
		/// The argument, whatever its name, becomes the box's initial text.
		/// </summary>
		protected ITextBox AddTopMargin(int characterWidth)
		{
			var textbox = AddTextBox();
			textbox.Label = "Top Margin";
			textbox.KeyboardType = TextBoxKeyboard.Integer;
			textbox.Text = characterWidth.ToString();
			return textbox;
		}

		protected ITextBox AddBottomMargin(int characterWidth)
		{
			var textbox = AddTextBox();
			textbox.Label = "Bottom Margin";
			textbox.KeyboardType = TextBoxKeyboard.Integer;
			textbox.Text = characterWidth.ToString();
			return textbox;
		}

		/// <summary>
		/// The byte is shown in decimal, so a value of 73 appears as "73".
		/// </summary>
		protected ITextBox AddBarcodeType(byte barcodeType)
		{
			var textbox = AddTextBox();
			textbox.Label = "Barcode Type";
			textbox.KeyboardType = TextBoxKeyboard.Integer;
			textbox.Text = barcodeType.ToString();
			return textbox;
		}

		protected ITextBox AddStartBytes(string startBytes)
		{
			var textbox = AddTextBox();
			textbox.Label = "Start Bytes";
			textbox.KeyboardType = TextBoxKeyboard.Qwerty;
			textbox.Text = startBytes;
			// Visibility is decided once, at creation. With KonamiMode false and startBytes null
			// or empty the box is hidden, and changing KonamiMode later does not affect it.
			textbox.Visible = KonamiMode || !string.IsNullOrEmpty(startBytes);
			return textbox;
		}

		protected ITextBox AddEndBytes(string endBytes)
		{
			var textbox = AddTextBox();
			textbox.Label = "End Bytes";
			textbox.KeyboardType = TextBoxKeyboard.Qwerty;
			textbox.Text = endBytes;
			// Follows the same visibility rule as Start Bytes, this time applied to endBytes.
			textbox.Visible = KonamiMode || !string.IsNullOrEmpty(endBytes);
			return textbox;
		}
	}
}
