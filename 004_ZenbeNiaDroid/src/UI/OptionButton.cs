/*
 * An OptionItem that keeps the ProductOption it was created for, readable through Model.
 */
using Android.Content;
using AndroidX.CardView.Widget;
using Google.Android.Material.Card;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.UI
{
   internal class OptionButton : OptionItem
   {
      public OptionButton(Context context, ProductOption model) : base(context)
      {
         Model = model;
      }

      public ProductOption Model { get; }
   }
}
