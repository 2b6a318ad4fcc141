/*
 * A clickable MaterialCardView that implements IButton by raising Clicked from its own Click
 * event, and EnabledChanged whenever Enabled is set. Its text is shown in a separate TextView
 * assigned to ButtonTextControl, which Text updates when that TextView is present.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using System;

namespace ZenbeNia.Droid.UI
{
   /// <summary>
   /// Custom MaterialCardView button with built in text block that supports enabled/disabled states.
   /// </summary>
   [Register("zenbenia.controls.MaterialCardViewButton")]
   [System.ComponentModel.DesignTimeVisible(true)]
   public class MaterialCardViewButton : Google.Android.Material.Card.MaterialCardView, IButton
   {
      private string _text;
      
      public MaterialCardViewButton(Context context) : base(context)
      {
         Setup();
      }

      public MaterialCardViewButton(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs)
      {
         Setup();
      }

      public MaterialCardViewButton(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
      {
         Setup();
      }

      /// <summary>
      /// .NET for Android uses this constructor when wrapping an existing Java object. It also runs
      /// Setup, so Click is forwarded in that case too.
      /// </summary>
      protected MaterialCardViewButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
      {
         Setup();
      }

      public string Text 
      { 
         get => _text;
         // _text is always updated. A ButtonTextControl assigned later does not receive the stored
         // text automatically.
         set
         {
            _text = value;
            if (ButtonTextControl != null)
               ButtonTextControl.Text = value;
         }
      }
      public event EventHandler Clicked;
      public event EventHandler EnabledChanged;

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
      
      /// <summary>
      /// Must be assigned from outside; nothing in this class creates or looks up this TextView.
      /// </summary>
      public TextView ButtonTextControl { get; set; }

      private void Setup()
      {
         this.Click += (s, e) =>
         {
            this.Clicked?.Invoke(this, EventArgs.Empty);
         };
      }

      public override bool Enabled
      {
         get => base.Enabled;
         set
         {
            base.Enabled = value;
            EnabledChanged?.Invoke(this, EventArgs.Empty);
         }
      }
   }
}
