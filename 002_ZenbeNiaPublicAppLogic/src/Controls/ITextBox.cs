/*
 * Text input contract with a hint, a label, a caret position and autocomplete entries, plus the
 * keyboard kinds it can request; because KeyboardType is nullable, a keyboard kind can be left
 * unset.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ITextBox : IViewControl
	{
		event System.EventHandler Changed;
		string Hint { get; set; }
		string Label { get; set; }
		TextBoxKeyboard? KeyboardType { get; set; }

		int SelectionStart { get; set; }


		string[] Autocomplete { get; set; }


	}
	/// <summary>
	/// Unspecific is member zero, so default(TextBoxKeyboard) is Unspecific.
	/// </summary>
	public enum TextBoxKeyboard
	{
		Unspecific,
		Qwerty,
		Integer,
		Decimal,
		DecimalSigned,
		Password,
		IntegerPassword,
		Email,
		Phone,
		IntegerNoSymbol
	}
}
