/*
 * Base for the CRUD controls: its constructor inflates the subclass's LayoutId into this
 * LinearLayout, finds the shared crud_content_card, then calls OnCreate.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;

namespace ZenbeNia.Droid.Views.Crud
{
    public abstract class CrudControl : LinearLayout
    {
        protected abstract int LayoutId { get; }
        protected abstract void OnCreate(View view);

        public CardView CardView { get; }

        protected CrudControl(Context context) : base(context)
        {
            var view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(LayoutId, this);
            CardView = view.FindViewById<CardView>(Resource.Id.crud_content_card);
            // OnCreate runs before the subclass constructor body, so it must not rely on anything
            // that body sets.
            OnCreate(view);
        }
    }
}
