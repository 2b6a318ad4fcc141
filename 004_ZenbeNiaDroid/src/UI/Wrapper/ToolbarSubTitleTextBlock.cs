/*
 * Presents a toolbar subtitle as a text block. Text and visibility are stored locally and combined
 * into the subtitle on each change. Hiding blanks the subtitle but keeps the text, so showing it
 * again restores the text.
 */
using System.Diagnostics;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI.Wrapper
{
	/// <summary>
	/// ITextBlock implementation backed by an AndroidX Toolbar subtitle.
	/// </summary>
	internal class ToolbarSubTitleTextBlock : ITextBlock
	{
		private readonly ExtendedToolbar _toolbar;
		private string _text;
		private bool _visible = true;

		public ToolbarSubTitleTextBlock(ExtendedToolbar toolbar)
		{
			_toolbar = toolbar;
			// A null toolbar only breaks into an attached debugger. Otherwise the object still
			// works, but its updates have no effect.
			if (_toolbar == null)
			{
				if (Debugger.IsAttached)
					Debugger.Break();
			}
		}

		/// <summary>
		/// Stored only; it has no effect on the toolbar.
		/// </summary>
		public bool Enabled { get; set; }

		public string Text
		{
			get { return _text; }
			set
			{
				_text = value;
				UpdateToolbar();
			}
		}

		public bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				UpdateToolbar();
			}
		}

		private void UpdateToolbar()
		{
			if (_toolbar == null)
			{
				return;
			}
			_toolbar.Subtitle = Visible ? (_text ?? string.Empty) : string.Empty;
		}
	}
}
