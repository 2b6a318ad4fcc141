/*
 * A view showing a title and a line of text, built by inflating the labeltextblock layout into
 * itself. Every constructor runs Initialize, so the control works whether it is created in code or
 * from XML through its registered Java name. Label and Text then read and write the two TextViews
 * found there.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI
{
   /// <summary>
   /// Control for showing a standard TextView on Android device.
   /// </summary>
   [Register("zenbenia.controls.LabelTextBlock")]
   [System.ComponentModel.DesignTimeVisible(true)]
   public class ExtendedLabelTextBlock : LinearLayout, ILabelTextBlock
   {
      TextView _labelTitle;
      TextView _labelText;
      public ExtendedLabelTextBlock(Context context) : base(context)
      {
          this.Initialize(context);
      }

      public ExtendedLabelTextBlock(Context context, IAttributeSet attrs) : base(context, attrs)
      {
          this.Initialize(context);
      }

      public ExtendedLabelTextBlock(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
      {
          this.Initialize(context);
      }

      public string Label
      {
         get
         {
            return _labelTitle.Text;
         }
         set
         {
            _labelTitle.Text = value;
         }
      }

      public string Text
      {
         get
         {
            return _labelText.Text;
         }
         set
         {
            _labelText.Text = value;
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

      private void Initialize(Context context)
      {
         // Inflating with this as root attaches the layout's views as children and returns this
         // control, so the lookups search those new children. Label maps to labelTextChild and
         // Text to labelTextParent, by those ids as they stand.
         var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.labeltextblock, this);
         
         this._labelTitle = view.FindViewById<TextView>(Resource.Id.labelTextChild);
         this._labelText = view.FindViewById<TextView>(Resource.Id.labelTextParent);
      }
   }
}
