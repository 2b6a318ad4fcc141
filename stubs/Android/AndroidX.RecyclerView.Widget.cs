// A plain stand-in of the Android host for compiling here: AndroidX RecyclerView's androidx.recyclerview.widget classes.
// A recycler view keeps its adapter and the holders it has bound; an adapter's notifications reach no screen.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        readonly System.Collections.Generic.Dictionary<int, ViewHolder> _holders = new System.Collections.Generic.Dictionary<int, ViewHolder>();
        Adapter _adapter;

        public void SetAdapter(Adapter adapter)
        {
            _adapter = adapter;
            // Cached holders are dropped only here. Adapter notifications leave them in place, so
            // a holder keeps its old binding after the data changes, unlike AndroidX.
            _holders.Clear();
        }

        public void SetLayoutManager(LayoutManager layout) { }
        public void AddItemDecoration(ItemDecoration decor) { }
        public void SetEdgeEffectFactory(EdgeEffectFactory edgeEffectFactory) { }
        public void ScrollToPosition(int position) { }
        public void SmoothScrollToPosition(int position) { }

        /// <summary>The holder for a position, made and bound by the adapter on first ask (nothing is laid out
        /// here to make it sooner).</summary>
        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            if (_adapter == null || position < 0 || position >= _adapter.ItemCount)
                return null;
            if (!_holders.TryGetValue(position, out var holder))
            {
                // View type is always 0, as this adapter has no item view types.
                _holders[position] = holder = _adapter.OnCreateViewHolder(this, 0);
                _adapter.OnBindViewHolder(holder, position);
            }
            return holder;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter() { }
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public void NotifyDataSetChanged() { }
            public void NotifyItemChanged(int position) { }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { }
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDrawOver(Android.Graphics.Canvas c, RecyclerView parent, State state) { }
        }

        public class State : Java.Lang.Object { }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        public class EdgeEffectFactory : Java.Lang.Object
        {
            protected virtual Android.Widget.EdgeEffect CreateEdgeEffect(RecyclerView view, int direction) => new Android.Widget.EdgeEffect(view.Context);
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { }
    }
}
