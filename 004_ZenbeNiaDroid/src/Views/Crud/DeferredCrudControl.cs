/*
 * Same card-based layout base as CrudControl, but inflation waits for the first EnsureInflated
 * call instead of happening in the constructor.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;

namespace ZenbeNia.Droid.Views.Crud
{
    public abstract class DeferredCrudControl : LinearLayout
    {
        protected abstract int LayoutId { get; }
        protected abstract void OnCreate(View view);

        bool _inflated;
        public CardView CardView { get; private set; }

        protected DeferredCrudControl(Context context) : base(context)
        {
        }

        public void EnsureInflated()
        {
            // Repeat calls return early, so the layout is inflated and OnCreate runs at most once.
            // CardView stays null until the first call.
            if (_inflated) return;

            var view = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(LayoutId, this);

            CardView = view.FindViewById<CardView>(Resource.Id.crud_content_card);
            _inflated = true;

            OnCreate(view);
        }
    }
}
