/*
 * Adapts an existing ExtendedButton to ISplitButton, combining a main text (Text) and a secondary
 * text (RightText) into the button's single label. Setting either part rebuilds the label. Button
 * clicks are forwarded as Clicked only while Enabled is true.
 */
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using ZenbeNia.Droid;
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Droid.UI
{
   /// <summary>
   /// Split button allows me to present the slider value with custom label as well as continue text in one control.
   /// </summary>
   internal class ExtendedSplitButtonWrapper : ZenbeNia.Public.AppLogic.View.ISplitButton
   {
      ExtendedButton _button;
      string _right;
      string _left;
      
        /// <summary>
        /// Creates a split-button that wraps an externally instantiated button.
        /// </summary>
      public ExtendedSplitButtonWrapper(ExtendedButton button)
      {         
         _button = button;
         _button.Click += (s, e) =>
         {
            this.RaiseClicked();
         };
      }

      public event EventHandler Clicked;
      public event EventHandler EnabledChanged;

      public string RightText
      {
         get => _right;
         set
         {
            _right = value;
            UpdateButtonText();
         }
      }

      /// <summary>
      /// EnabledChanged fires on every set, even when the value does not change.
      /// </summary>
      public bool Enabled
      {
         get => _button.Enabled;
         set
         {
            _button.Enabled = value;
            EnabledChanged?.Invoke(this, EventArgs.Empty);
         }
      }

      public string Text
      {
         get
         {
            return _left;
         }
         set
         {
            _left = value;
            UpdateButtonText();
         }
      }

      public bool Visible
      {
         get
         {
            return _button.Visible;
         }
         set
         {
            _button.Visible = value;
         }
      }

      /// <summary>
      /// The check uses the button's Enabled state at the moment of the click.
      /// </summary>
      private void RaiseClicked()
      {
         if (!Enabled)
            return;

         Clicked?.Invoke(this, EventArgs.Empty);
      }

      /// <summary>
      /// If one part is null or empty, the other is shown alone as plain text. Otherwise the parts
      /// are joined with CR LF and the second line is shrunk to 70% size. For Text "Pay" and
      /// RightText "5.00", the result is "Pay\r\n5.00" (9 characters) and the span runs from 3+2=5
      /// to 9, covering only "5.00"; the +2 skips the two line-break characters.
      /// </summary>
      private void UpdateButtonText()
      {
         if (string.IsNullOrEmpty(_right))
         {
            _button.Text = _left ?? string.Empty;
            return;
         }
         if (string.IsNullOrEmpty(_left))
         {
            _button.Text = _right ?? string.Empty;
            return;
         }
         var result = $"{_left}\r\n{_right}";
         var ssb = new SpannableString(result);
         ssb.SetSpan(new RelativeSizeSpan(0.7f), _left.Length + 2, result.Length, SpanTypes.ExclusiveExclusive);
         _button.TextFormatted = ssb;
      }
   }
}
