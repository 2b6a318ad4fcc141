/*
 * A recycler-backed list whose Items setter loads a collection into an adapter chosen by item
 * type. For an observable collection, it keeps following later changes. SetupWith installs a
 * linear layout manager and adapter, and stores in _setItems the loading step that each Items set
 * runs. _detachItems removes the handler of the collection followed before. ShowMenu builds a
 * popup from Menu, and ShowItem scrolls to an index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI
{
	[Android.Runtime.Register("zenbenia.controls.ListView")]
	public class ExtendedListView : ExtendedRecyclerView, IListView
	{
		/// <summary>
		/// Set by SetupWith; until then, setting Items only stores the value.
		/// </summary>
		Action _setItems;
		Action _detachItems;
		IEnumerable _items;

		public ViewStates InvisibleViewState { get; } = ViewStates.Gone;

		protected ExtendedListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { Init(); }
		public ExtendedListView(Context context) : base(context) { Init(); }
		public ExtendedListView(Context context, IAttributeSet attrs) : base(context, attrs) { Init(); }
		public ExtendedListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Init(); }

		void Init()
		{

		}

		internal void ShowMenu()
		{
			// A null or empty Menu shows nothing.
			if (Menu == null || Menu.Length == 0)
				return;
			var menu = new PopupMenu(this.Context, this);
			var i = 0;
			var actions = new List<Action>();
			foreach (var item in Menu)
			{
				menu.Menu.Add(0, i, i, item.Label);
				actions.Add(item.Action);
				i++;
			}
			menu.MenuItemClick += (s, e) =>
			{
				// Item ids equal list positions, so ItemId indexes actions directly. With three
				// entries, picking the second calls actions[1].
				actions[e.Item.ItemId].Invoke();
			};
            menu.Show();
        }

		public IEnumerable Items
		{
			get => _items;
			set
			{
				_items = value;
				OnSetItems();
			}
		}

		private void OnSetItems()
		{
			if (_items is IEnumerable<TakeAwayViewModel>)
			{
				// A new TakeAwayAdapter is created on each set of such items, replacing the
				// previous adapter.
				this.SetupWith<TakeAwayViewModel, TakeAwayViewHolder>(new TakeAwayAdapter());
			}
			_setItems?.Invoke();
			
		}

		public string Text { get; set; }

		public bool Visible { get => Visibility == ViewStates.Visible; set => Visibility = value ? ViewStates.Visible : InvisibleViewState; }

		public ContextMenuItem[] Menu { get; set; }

		internal ExtendedListView SetupWith<TModel, TViewHolder>(RecyclerAdaperBase<TModel, TViewHolder> adapter) where TViewHolder : RecyclerViewHolderBase<TModel>
		{
			SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(Context));
			SetAdapter(adapter);
			_setItems = () =>
			{
				// An observable collection is followed for additions; a removal or
				// replacement reloads the whole collection into the adapter.
				_detachItems?.Invoke();
				_detachItems = null;
				if (Items is ObservableCollection<TModel> observableItems)
				{
					adapter.SetItems(observableItems);
					// The handler of the previously followed collection is removed before a new one is added.
					NotifyCollectionChangedEventHandler handler = (s, e) =>
					{
						if (e.NewItems != null)
						{
							foreach (TModel item in e.NewItems)
							{
								// New items are passed to adapter.Add one at a time, without their
								// insertion index.
								adapter.Add(item);
							}
						}
						if (e.OldItems != null && e.OldItems.Count > 0)
						{
							// Any change that carries old items reloads the full collection,
							// because only additions are applied item by item.
							adapter.SetItems(observableItems);
						}
					};
					observableItems.CollectionChanged += handler;
					_detachItems = () => observableItems.CollectionChanged -= handler;
				}
				else if (Items is IEnumerable<TModel> enumerableItems)
				{
					adapter.SetItems(enumerableItems);
				}
			};
			
			return this;
		}

		public void ShowItem(int index)
		{
			this.ScrollToPosition(index);
		}
	}
}
