/*
 * A card for one Options2ItemViewModel, showing its name, an optional added price and a tick for
 * selection. Tapping the card flips IsSelected on the view model. The tick follows the model's
 * PropertyChanged event rather than being set in the click handler. CleanUp detaches that handler
 * from the model and should be called when the view is discarded.
 */
using AndroidX.CardView.Widget;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;
using System.ComponentModel;

namespace ZenbeNia.Droid.UI
{
   public class Option2Button : LinearLayout
   {
      private ImageView _tick;
      private TextView _label;
      private TextView _price;
      private readonly Options2ItemViewModel _item;

      public Option2Button(Context context, Options2ItemViewModel item):base(context)
      {
         var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.option2card, this);
         view.FindViewById<CardView>(Resource.Id.optionCard).Click += (s, e) =>
         {
            _item.IsSelected = !item.IsSelected;            
         };
         _tick = view.FindViewById<ImageView>(Resource.Id.tick);
         _tick.SetVisibility(item.IsSelected);
         _tick.ImageTintList = UiExtensions.GetThemeColor().ToColorStateList();
         _label = view.FindViewById<TextView>(Resource.Id.nameText);
         _label.Text = item.Name;
         _price = view.FindViewById<TextView>(Resource.Id.addPrice);
         _price.Text = item.AddsToPrice;
         // The price line is shown only when HasAddsToPrice is true.
         _price.SetVisibility(item.HasAddsToPrice);
         _item = item;
         _item.PropertyChanged += _item_PropertyChanged;
      }

      private void _item_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         // Other property changes are ignored, so changes to the name or price after construction
         // are not shown.
         if (e.PropertyName == nameof(_item.IsSelected))
         {
            _tick.SetVisibility(_item.IsSelected);
         }
      }

      public void CleanUp()
      {
         _item.PropertyChanged -= _item_PropertyChanged;
      }
   }
}
