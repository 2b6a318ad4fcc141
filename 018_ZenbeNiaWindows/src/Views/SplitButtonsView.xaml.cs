/*
 * Backs the split dialog: it hands out the custom quantity box and the accept and cancel buttons,
 * and each AddButton call appends a two-text SplitButton to the button grid.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Controls;
using System.Windows.Controls;


namespace ZenbeNia.Windows.Views
{
	public partial class SplitButtonsView : DialogView, ISplitButtonsView
	{
		public SplitButtonsView()
		{
			InitializeComponent();
		}


		public ITextBox Quantity => txtCustom;
		public IButton Accept => btnAccept;
		public IButton Cancel => btnCancel;
		public TextBoxKeyboard Keyboard { get; set; }


		/// <summary>
		/// Returns false to the base dialog's FocusFirstTextBox setting.
		/// </summary>
		protected override bool FocusFirstTextBox => false;


		public ISplitButton AddButton(string leftText, string rightText)
		{
			// The left and right texts go into the button's Text and RightText.
			SplitButton button = new SplitButton() { Text = leftText, RightText = rightText };
			ugButtonRoot.Children.Add(button);

			return button;
		}
	}
}
