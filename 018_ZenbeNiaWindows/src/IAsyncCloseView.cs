using System;
using System.Windows;

namespace ZenbeNia.Windows
{
	/// <summary>
	/// A <see cref="Window"/> that wants to control the closing stage needs to implement this interface.
	/// </summary>
	interface IAsyncCloseView
	{
		/// <summary>
		/// The window runs the callback once it has finished closing, which lets closing wait on
		/// asynchronous work.
		/// </summary>
		void Close(Action closed);
	}
}
