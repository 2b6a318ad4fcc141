/*
 * Adapts an Android ProgressBar to IProgressBar. Enabled and Visible are forwarded to the bar, and
 * Text throws NotSupportedException for both get and set.
 */
using System;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI.Wrapper
{
    public class ProgressBarWrapper : IProgressBar
    {
        private readonly ProgressBar _progressBar;
        public ProgressBarWrapper(ProgressBar progressBar, bool useBusinessProfile = false)
        {
            _progressBar = progressBar;
            // The theme tint is set only once, here, on the indeterminate tint list; nothing later
            // in this class updates it.
            if (useBusinessProfile)
            {
                _progressBar.IndeterminateTintList = UiExtensions.GetThemeColor().ToColorStateList();
            }
        }

        public bool Enabled
        {
            get => _progressBar.Enabled;
            set => _progressBar.Enabled = value;
        }
        public string Text
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public bool Visible
        {
            get => _progressBar.GetVisibility();
            set => _progressBar.SetVisibility(value);
        }
    }
}
