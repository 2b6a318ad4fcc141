/*
 * Adapts a Material LinearProgressIndicator to IProgressBar. Enabled and Visible are forwarded to
 * the indicator, and Text throws NotSupportedException. With the business-profile option, each
 * show call recolors the indicator with the theme color.
 */
using System;
using Android.Graphics;
using ZenbeNia.Public.AppLogic.Controls;
using Google.Android.Material.ProgressIndicator;

namespace ZenbeNia.Droid.UI.Wrapper
{
	public class LinearProgressIndicatorWrapper : IProgressBar
	{
		private readonly bool _useBusinessProfile;
		private readonly LinearProgressIndicator _linearProgressIndicator;

		/// <summary>
		/// This constructor leaves _useBusinessProfile false.
		/// </summary>
		public LinearProgressIndicatorWrapper(LinearProgressIndicator linearProgressIndicator)
		{
			_linearProgressIndicator = linearProgressIndicator;
		}

		public LinearProgressIndicatorWrapper(LinearProgressIndicator linearProgressIndicator, bool useBusinessProfile = false)
		{
			_linearProgressIndicator = linearProgressIndicator;
			_useBusinessProfile = useBusinessProfile;
		}

		public bool Enabled
		{
			get => _linearProgressIndicator.Enabled;
			set => _linearProgressIndicator.Enabled = value;
		}
		public string Text
		{
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		public bool Visible
		{
			get => _linearProgressIndicator.GetVisibility();
			set
			{
				_linearProgressIndicator.SetVisibility(value);
				// The color is applied on every show, not at construction, so the theme color is
				// read again each time the bar appears.
				if (value && _useBusinessProfile)
				{
					_linearProgressIndicator.SetIndicatorColor((int) UiExtensions.GetThemeColor());
				}
			}
		}
	}
}
