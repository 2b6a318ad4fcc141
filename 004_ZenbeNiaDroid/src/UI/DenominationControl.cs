/*
 * A horizontal row that pairs a right-aligned, currency-styled label with a text input, exposed
 * through IDenominationControl. Text reads and writes the label, Amount hands out the input as an
 * ITextBox, and Visible maps to the view's visibility.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextField;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using System;

namespace ZenbeNia.Droid.UI
{
   internal class DenominationControl : LinearLayout, IDenominationControl
   {
      private ExtendedTextBlock _label;
      private ExtendedTextBox _input;

      public event EventHandler EnterPressed;

      public DenominationControl(Context context) : base(context)
      {
         Setup();
      }

      /// <summary>
      /// Both children get weight 1 so they divide the row between them. The label has the
      /// horizontal margin on both sides and the input only at its end, so the label's
      /// right-aligned text stops one margin short of the input.
      /// </summary>
      private void Setup()
      {
         Orientation = Android.Widget.Orientation.Horizontal;
         _label = new ExtendedTextBlock(Context, null, Resource.Style.CurrencyText)
         {
            LayoutParameters = ZenbeNia.Droid.UI.UiExtensions.CreateMatchParentWrapContent(lp =>
            {
               lp.Weight = 1;
               lp.Gravity = GravityFlags.CenterVertical;
               lp.MarginEnd = Context.ResourceDimen(Resource.Dimension.activity_horizontal_margin);
               lp.MarginStart = Context.ResourceDimen(Resource.Dimension.activity_horizontal_margin);
            }),
            Gravity = GravityFlags.Right
         };
         _input = new ExtendedTextBox(Context)
         {
            LayoutParameters = ZenbeNia.Droid.UI.UiExtensions.CreateMatchParentWrapContent(lp =>
            {
               lp.Weight = 1;
               lp.MarginEnd = Context.ResourceDimen(Resource.Dimension.activity_horizontal_margin);
            })
         };

         AddView(_label);
         AddView(_input);
      }

      public void Focus()
      {
      }

      /// <summary>
      /// Returns the same ExtendedTextBox every time, so callers read and set the amount directly
      /// on the input view.
      /// </summary>
      public ITextBox Amount
      {
         get
         {
            return _input;
         }
      }
      public string Text
      {
         get
         {
            return _label.Text;
         }
         set
         {
            _label.Text = value;
         }
      }

      public bool Visible
      {
         get
         {
            return this.GetVisibility();
         }
         set
         {
            this.SetVisibility(value);
         }
      }
   }
}
