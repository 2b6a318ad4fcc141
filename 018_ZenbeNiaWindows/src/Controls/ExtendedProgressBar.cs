/*
 * Turns IsIndeterminate off while the bar is not Visible and restores the saved value when the bar
 * becomes Visible again. Visibility is watched through a property descriptor subscription that is
 * added on Loaded and removed on Unloaded.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls
{
    public class ExtendedProgressBar : ProgressBar, IProgressBar
    {
        private bool? _oldIsIndeterminate;
        private Visibility? _oldVisibility;

        public ExtendedProgressBar()
        {
            DependencyPropertyDescriptor dpd = DependencyPropertyDescriptor.FromProperty(VisibilityProperty, typeof(ExtendedProgressBar));
            Loaded += (s, e) =>
            {
                // Removing before adding keeps a single subscription when Loaded is raised more
                // than once. The direct call then syncs the state at load time.
                dpd.RemoveValueChanged(this, OnVisibilityChanged);
                dpd.AddValueChanged(this, OnVisibilityChanged);
                OnVisibilityChanged(s, e);
            };
            Unloaded += (s, e) => dpd.RemoveValueChanged(this, OnVisibilityChanged);
        }

        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            // Returns early when Visibility is the same as on the last call. Example: a Visible
            // bar with IsIndeterminate true turns Collapsed, so true is stored and cleared; back
            // to Visible, true is restored.
            if (_oldVisibility == Visibility) return;

            if (Visibility == Visibility.Visible && _oldIsIndeterminate != null)
            {
                IsIndeterminate = _oldIsIndeterminate.Value;
            }
            else if (Visibility != Visibility.Visible)
            {
                _oldIsIndeterminate = IsIndeterminate;
                IsIndeterminate = false;
            }
            _oldVisibility = Visibility;
        }

        public bool Enabled { get => IsEnabled; set => IsEnabled = value; }
        /// <summary>
        /// Throws on both get and set, so callers using IProgressBar must not touch Text.
        /// </summary>
        public string Text { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool Visible { get => UiExtensions.GetVisibility(this); set => this.SetVisibility(value); }
    }
}
