/*
 * Keeps a RecyclerView in step with models that raise PropertyChanged. Add and SetItems subscribe
 * the adapter to each model's PropertyChanged, and Remove, SetItems and Clear unsubscribe it, so a
 * change in a listed model redraws only that model's row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using View = Android.Views.View;

namespace ZenbeNia.Droid.UI.Adapters
{
    public abstract class NotifyRecyclerAdaperBase<TModel, TViewHolder> : RecyclerAdaperBase<TModel, TViewHolder>
    where TModel : INotifyPropertyChanged
    where TViewHolder : RecyclerViewHolderBase<TModel>
    {
        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is TModel item)
            {
                // Example: a model at position 3 changes, IndexOf returns 3 and only row 3 is
                // rebound. A model that is no longer in the list returns -1 and is ignored.
                var indexOf = IndexOf(item);
                if (indexOf >= 0)
                {
                    NotifyItemChanged(indexOf);
                }
            }
        }

        public override void Add(TModel item)
        {
            item.PropertyChanged += this.ItemOnPropertyChanged;
            base.Add(item);
        }

        public override void Remove(TModel item)
        {
            item.PropertyChanged -= this.ItemOnPropertyChanged;
            base.Remove(item);
        }

        public override void SetItems(IEnumerable<TModel> items)
        {
            // The old items are unsubscribed before base.SetItems runs, while this.Items still
            // holds them.
            foreach (TModel model in this.Items)
            {
                model.PropertyChanged -= this.ItemOnPropertyChanged;
            }

            base.SetItems(items);
            foreach (TModel model in items)
            {
                model.PropertyChanged += this.ItemOnPropertyChanged;
            }
        }

        public override void Clear()
        {
            foreach (TModel model in this.Items)
            {
                model.PropertyChanged -= this.ItemOnPropertyChanged;
            }
            base.Clear();
        }
    }
}
