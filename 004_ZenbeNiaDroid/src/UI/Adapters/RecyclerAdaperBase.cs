/*
 * Base RecyclerView adapter that owns the item list and leaves layout, holder creation and binding
 * to subclasses. OnCreateViewHolder inflates LayoutId and has CreateViewHolder wrap it;
 * OnBindViewHolder stores the item in the holder's Model and then calls Bind. SetItems, Add,
 * Remove and Clear each refresh the whole list after changing it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using ZenbeNia.Public.AppLogic.Binding;
using AR = AndroidX.RecyclerView.Widget.RecyclerView;
using Android.Views;

namespace ZenbeNia.Droid.UI.Adapters
{
    public abstract class RecyclerAdaperBase<TModel, TViewHolder> : AR.Adapter
        where TViewHolder : RecyclerViewHolderBase<TModel>
    {
        private readonly List<TModel> _items = new List<TModel>();
        private readonly List<BindingBase<TModel, TViewHolder>> _bindings = new List<BindingBase<TModel, TViewHolder>>();

        protected RecyclerAdaperBase()
        {
        }

        protected RecyclerAdaperBase(IEnumerable<TModel> items)
        {
            _items.AddRange(items);
        }

        public IEnumerable<TModel> Items => _items;

        /// <summary>
        /// Each binding is kept in _bindings and applied at once; nothing in this class removes
        /// them.
        /// </summary>
        protected void CreateBinding<TProperty>(TViewHolder target, TModel source, Expression<Func<TViewHolder, TProperty>> targetProperty, Expression<Func<TModel, TProperty>> sourceProperty)
        {
            var binding = new Binding<TModel, TViewHolder, TProperty>(target, source, targetProperty, sourceProperty);
            _bindings.Add(binding);
            binding.Bind();
        }

        protected void CreateEventBinding<TProperty>(TViewHolder target, TModel source, Func<TViewHolder, string> targetProperty, Func<TModel, string> sourceProperty)
        {
        }

        public override int ItemCount
        {
            get { return _items.Count; }
        }

        public override void OnBindViewHolder(AR.ViewHolder holder, int position)
        {
            var model = _items[position];
            // Model is set before Bind so handlers in the holder already see the new item.
            var vh = holder as TViewHolder;
            vh.Model = model;
            Bind(vh, model);
        }

        public override AR.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because RecyclerView adds the view itself; the parent is still
            // passed so layout parameters come from it.
            var view = LayoutInflater.From(parent.Context).Inflate(LayoutId, parent, false);
            return CreateViewHolder(view);
        }

        public abstract int LayoutId { get; }

        protected abstract void Bind(TViewHolder vh, TModel item);

        protected abstract TViewHolder CreateViewHolder(View view);


        public virtual void SetItems(IEnumerable<TModel> items)
        {
            _items.Clear();
            _items.AddRange(items);
            NotifyDataSetChanged();
        }

        public virtual void Add(TModel item)
        {
            _items.Add(item);
            NotifyDataSetChanged();
        }

        public virtual void Remove(TModel item)
        {
            // Removes the first equal item; the full refresh happens even when nothing was
            // removed.
            _items.Remove(item);
            NotifyDataSetChanged();
        }

        public void NotifyItemChanged(TModel item)
        {
            // Refreshes only the row at the item's current index.
            NotifyItemChanged(_items.IndexOf(item));
        }

        public virtual void Clear()
        {
            _items.Clear();
            NotifyDataSetChanged();
        }

        internal int IndexOf(TModel item)
        {
            return _items.IndexOf(item);
        }
    }
}
