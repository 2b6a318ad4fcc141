/*
 * A numeric keypad built from the pinpadview layout. Each of the ten digit buttons raises
 * DigitClicked with its digit as a one-character string. The amount display and the Pay,
 * PayPlusCash, Back and Clear buttons are exposed as ITextBox and IButton for outside code to fill
 * and wire up.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Button;
using ZenbeNia.Public.AppLogic.Controls;
using System.Runtime;

namespace ZenbeNia.Droid.UI
{
   internal class PinPadControl : LinearLayout
   {
      public event System.Action<string> DigitClicked;

      public PinPadControl(Context context) : base(context)
      {
         var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.pinpadview, this);

         view.FindViewById<Button>(Resource.Id.n1).Click += (s, e) => { RaiseClick("1"); };
         view.FindViewById<Button>(Resource.Id.n2).Click += (s, e) => { RaiseClick("2"); };
         view.FindViewById<Button>(Resource.Id.n3).Click += (s, e) => { RaiseClick("3"); };
         view.FindViewById<Button>(Resource.Id.n4).Click += (s, e) => { RaiseClick("4"); };
         view.FindViewById<Button>(Resource.Id.n5).Click += (s, e) => { RaiseClick("5"); };
         view.FindViewById<Button>(Resource.Id.n6).Click += (s, e) => { RaiseClick("6"); };
         view.FindViewById<Button>(Resource.Id.n7).Click += (s, e) => { RaiseClick("7"); };
         view.FindViewById<Button>(Resource.Id.n8).Click += (s, e) => { RaiseClick("8"); };
         view.FindViewById<Button>(Resource.Id.n9).Click += (s, e) => { RaiseClick("9"); };
         view.FindViewById<Button>(Resource.Id.n0).Click += (s, e) => { RaiseClick("0"); };
         // The amount box is centred with text size 40, and its inner TextBox is made
         // non-focusable so the soft keyboard does not open on it; digits come from the pad
         // buttons.
         var tb = this.FindViewById<ExtendedTextBoxOutlined>(Resource.Id.amount);
         tb.TrySetGravity(GravityFlags.Center);
         tb.TextSize = 40f;
         tb.TextBox.Focusable = false;        
         Amount = tb;
         Pay = this.FindViewById<ExtendedButton>(Resource.Id.pay);
         PayPlusCash = this.FindViewById<ExtendedButton>(Resource.Id.paywithcash);
         // Back is the only button set with SetPreventDoubleClick(false); that call returns the
         // button, which is then stored.
         Back = this.FindViewById<ExtendedButton>(Resource.Id.back).SetPreventDoubleClick(false);
         Clear = this.FindViewById<ExtendedButton>(Resource.Id.clear);

      }

      private void RaiseClick(string v)
      {
         DigitClicked?.Invoke(v);
      }

      public ITextBox Amount { get; internal set; }
      public IButton Back { get; internal set; }
      public IButton Clear { get; internal set; }
      public IButton Pay { get; internal set; }
      public IButton PayPlusCash { get; internal set; }
   }
}
