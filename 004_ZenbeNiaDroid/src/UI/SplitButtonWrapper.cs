/*
 * Wraps a container view and two text views as the shared split-button contract: the left view
 * carries Text and the right view carries RightText. Clicks on the container become Clicked only
 * while Enabled, and setting Enabled writes to the container and always raises EnabledChanged.
 */
using System;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.UI
{
    class SplitButtonWrapper : ISplitButton
    {
        private readonly View _container;
        private readonly TextView _left;
        private readonly TextView _right;

        public SplitButtonWrapper(View container, TextView left, TextView right)
        {
            _container = container;
            // Makes the container respond to taps even if the layout did not mark it clickable.
            _container.Clickable = true;
            _container.Click += (s, e) => RaiseClicked();
            _left = left;
            _right = right;
        }

        public event EventHandler Clicked;
        public event EventHandler EnabledChanged;

        public string RightText
        {
            get { return _right.Text; }
            set { _right.Text = value; }
        }

        public bool Enabled
        {
            get => _container.Enabled;
            set
            {
                _container.Enabled = value;
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get { return _left.Text; }
            set { _left.Text = value; }
        }

        public bool Visible
        {
            get => _container.GetVisibility();
            set => _container.SetVisibility(value);
        }

        private void RaiseClicked()
        {
            // Enabled reflects the container, so a disabled container also suppresses Clicked
            // here.
            if (!Enabled)
                return;

            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
