/*
 * Wraps a Material Slider and two ExtendedTextBlock labels, inflated from the sliderview layout,
 * behind the ISlider interface. Min, Max, Value and TickFrequency pass straight through to the
 * slider's float ValueFrom, ValueTo, Value and StepSize, truncating to int on read. During Init
 * the control registers itself as the slider's change listener and turns each change callback into
 * a ValueChanged event.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Slider;
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Linq;

namespace ZenbeNia.Droid.UI
{
   /// <summary>
   /// Control for displaying an Android slider with min, max, selected as well as start and end labels.
   /// </summary>
   [Android.Runtime.Register("zenbenia.controls.Slider")]
   public class ExtendedSlider : LinearLayout, ISlider, Google.Android.Material.Slider.IBaseOnChangeListener
   {
      private bool _hasSetup = false;
      private Google.Android.Material.Slider.Slider _slider;
      private ExtendedTextBlock _leftText;
      private ExtendedTextBlock _rightText;
      public event EventHandler ValueChanged;

      /// <summary>
      /// The cast truncates, so a slider value of 4.7 reads as 4.
      /// </summary>
      int ISlider.Value 
      { 
         get => (int)_slider.Value;
         set => _slider.Value = value;
      }

      public int Min
      {
         get => (int)_slider.ValueFrom;
         set => _slider.ValueFrom = value;
      }

      public int Max
      {
         get => (int)_slider.ValueTo;
         set => _slider.ValueTo = value;
      }

      /// <summary>
      /// These values are only stored; nothing here passes them to the slider.
      /// </summary>
      public int SmallChange { get; set; }
      public int LargeChange { get; set; }
      public int TickFrequency
      {
         get => (int)_slider.StepSize;
         set => _slider.StepSize = value;
      } 

      public ITextBlock LeftLabel => _leftText;
      public ITextBlock RightLabel => _rightText;
      

      /// <summary>
      /// Both accessors throw NotSupportedException, so code that handles this control through a
      /// shared interface must not read or write Text.
      /// </summary>
      public string Text { 
         get
         {
            throw new NotSupportedException();
         }
         set
         {
            throw new NotSupportedException();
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

      public ExtendedSlider(Context context) : base(context)
      {
         Init(context);
      }

      public ExtendedSlider(Context context, IAttributeSet attrs) : base(context, attrs)
      {
         Init(context);
      }

      public ExtendedSlider(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
      {
         Init(context);
      }

      public ExtendedSlider(Context context, IAttributeSet attrs, int defStyle, int defStyleRes) : base(context, attrs, defStyle, defStyleRes)
      {
         Init(context);
      }

      protected virtual void Init(Context context)
      {
         // _hasSetup makes Init do its work once per instance, even if it is called again.
         if (_hasSetup) return;

         
         var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.sliderview, this);
         _slider = view.FindViewById<Google.Android.Material.Slider.Slider>(Resource.Id.slider);
         // Hides the tick marks the slider would otherwise draw at each step.
         _slider.TickVisible = false;
         
         _leftText = view.FindViewById<ExtendedTextBlock>(Resource.Id.leftText);
         _rightText = view.FindViewById<ExtendedTextBlock>(Resource.Id.rightText);

         // API 26 support - onValueChange does not work
         // https://issuetracker.google.com/issues/228950761
         var baseSliderType = Java.Lang.Class.ForName("com.google.android.material.slider.BaseSlider");
         // Invokes the first method declared on BaseSlider named addOnChangeListener, passing this
         // as the listener. If no such method is found, nothing is registered and ValueChanged
         // never fires.
         var method = baseSliderType.GetDeclaredMethods().FirstOrDefault(x => x.Name == "addOnChangeListener");
         method?.Invoke(_slider, this);
         _hasSetup = true;
      }

      /// <summary>
      /// Both overloads raise ValueChanged with a null sender and empty args, dropping the slider,
      /// the new value and the fromUser flag. Handlers must read Value themselves.
      /// </summary>
      public void OnValueChange(Google.Android.Material.Slider.Slider p0, float p1, bool p2)
      {
         ValueChanged?.Invoke(null, EventArgs.Empty);
      }

      public void OnValueChange(Java.Lang.Object p0, float p1, bool p2)
      {
         ValueChanged?.Invoke(null, EventArgs.Empty);
      }
   }
}
