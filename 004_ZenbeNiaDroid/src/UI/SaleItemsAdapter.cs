/*
 * Recycler adapter that renders sale lines and turns a tap on a row into a context menu of edit
 * actions. Bind fills each view holder from a SaleItem and its looked-up product. It falls back to
 * Product.DeletedProduct when the lookup yields null. CreateViewHolder connects each holder's
 * click to ShowMenu, which does nothing unless Editable is set. Otherwise ShowMenu raises one of
 * the public events with the row's current model, and subscribers of those events perform the
 * edit. Course names come from the stored CourseConfig setting, or from an empty CourseConfig when
 * none is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using Result = Android.App.Result;

namespace ZenbeNia.Droid.UI
{
	internal class SaleItemsAdapter : RecyclerAdaperBase<SaleItem, SaleItemsViewHolder>
	{
		private readonly Context _context;
		private SaleItem _menuItemContext;
		/// <summary>
		/// Lazily resolved on first use, unlike ExtendedSettingsHelper below, which is resolved
		/// when the type is initialised.
		/// </summary>
		private static readonly Lazy<ILookupService> LookupService = new Lazy<ILookupService>(() => IoC.ResolveSafe<ILookupService>());
		private static readonly Lazy<ISyncService> SyncService = new Lazy<ISyncService>(() => IoC.ResolveSafe<ISyncService>());
		private static IExtendedSettingsHelper ExtendedSettingsHelper = IoC.Resolve<IExtendedSettingsHelper>();

		public event Action<SaleItem> QuantityClick;
		public event Action<SaleItem> PriceClick;
		public event Action<SaleItem> RemoveClick;
		public event Action<SaleItem> OptionsClick;
		public event Action<SaleItem> CourseClick;
		public event Action<SaleItem> NotesClick;
		public event Action<SaleItem> DiscountClick;

		public SaleItemsAdapter(Context context)
		{
			_context = context;
		}

		public override int LayoutId => Resource.Layout.list_saleitem;

		/// <summary>
		/// ShowMenu returns early when this is false, so taps on rows do nothing in read-only
		/// lists.
		/// </summary>
		public bool Editable { get; internal set; }

		protected override void Bind(SaleItemsViewHolder vh, SaleItem item)
		{
			var product = LookupService.Value?.LookupProductSafe(item.ProductId) ?? Product.DeletedProduct;

			vh.Quantity.Text = item.Quantity.ToStringTrimTrailingZerosV2();
			vh.ProductName.Text = ProductNameDisplay.Get(product, item);
			vh.Total.Text = Finance.Format(SaleCalculator.TotalAmount(item));

			if (SaleCalculator.HasOriginalAmount(item))
			{
				vh.Discount.Text = Finance.Format(SaleCalculator.OriginalAmount(item));
				// Shows the pre-discount amount struck through next to the total.
				vh.Discount.PaintFlags |= PaintFlags.StrikeThruText;
				vh.Discount.Visibility = ViewStates.Visible;
			}
			else
			{
				vh.Discount.Visibility = ViewStates.Gone;
			}

			bool showCourse =
				item.GetSetting(SaleItemSettings.Course1) ||
				item.GetSetting(SaleItemSettings.Course2) ||
				item.GetSetting(SaleItemSettings.Course3) ||
				item.GetSetting(SaleItemSettings.Course4);

			if (showCourse)
			{
				var courseNames = GetCourseNames();
				// Course1 takes priority over Course2, and Course2 over Course3. For example, an
				// item with Course2 and Course3 set shows Course2's name.
				if (item.GetSetting(SaleItemSettings.Course1))
				{
					vh.Course.Text = courseNames?.GetItemCourseName(SaleItemSettings.Course1);
				}
				else if (item.GetSetting(SaleItemSettings.Course2))
				{
					vh.Course.Text = courseNames?.GetItemCourseName(SaleItemSettings.Course2);
				}
				else if (item.GetSetting(SaleItemSettings.Course3))
				{
					vh.Course.Text = courseNames?.GetItemCourseName(SaleItemSettings.Course3);
				}

				vh.Course.SetVisibility(true);
				vh.CourseContainer.SetVisibility(true);

				// Course4 is checked last and overrides any numbered course text. If it has
				// no configured name, the whole course row is hidden.
				if (item.GetSetting(SaleItemSettings.Course4))
				{
					if (!string.IsNullOrEmpty(courseNames?.GetItemCourseName(SaleItemSettings.Course4)))
						vh.Course.Text = courseNames?.GetItemCourseName(SaleItemSettings.Course4);
					else
					{
						vh.Course.SetVisibility(false);
						vh.CourseContainer.SetVisibility(false);
					}
				}
			}
			else
			{
				// Only the container is hidden. It is the parent of Course, so the course text is
				// hidden with it.
				vh.CourseContainer.Visibility = ViewStates.Gone;
			}

			vh.Notes.Text = item.Notes ?? string.Empty;
			vh.NotesContainer.Visibility = SaleItemDisplay.ShowNotes(product, item) ? ViewStates.Visible : ViewStates.Gone;

			vh.Options.Visibility = SaleItemDisplay.DisplaySelectedOptions(item) ? ViewStates.Visible : ViewStates.Gone;
			vh.Options.Text = SaleItemDisplay.SelectedOptionsDisplayName(item, Public.AppLogic.Helpers.ProductExtensions.GetOptions2(item.SelectedOptions2, SyncService.Value));

			// Both branches set the flags explicitly, because a recycled holder may still carry
			// the strike-through from the item it showed before.
			if (item.GetSetting(SaleItemSettings.DontReportComponents))
			{
				vh.Total.PaintFlags |= PaintFlags.StrikeThruText;
				vh.Quantity.PaintFlags |= PaintFlags.StrikeThruText;
				vh.ProductName.PaintFlags |= PaintFlags.StrikeThruText;
			}
			else
			{
				vh.Total.PaintFlags &= ~PaintFlags.StrikeThruText;
				vh.Quantity.PaintFlags &= ~PaintFlags.StrikeThruText;
				vh.ProductName.PaintFlags &= ~PaintFlags.StrikeThruText;
			}
		}

		protected override SaleItemsViewHolder CreateViewHolder(View view)
		{
			var vh = new SaleItemsViewHolder(view);
			// The handler reads vh.Model at click time, so after recycling the menu acts on the
			// item the holder currently shows.
			vh.Click += (s, e) => ShowMenu(vh);
			return vh;
		}

		private void ShowMenu(SaleItemsViewHolder vh)
		{
			if (!Editable)
			{
				return;
			}

			var product = LookupService.Value?.LookupProductSafe(vh.Model.ProductId) ?? Product.DeletedProduct;

			// Quantity, Price, Discount, Notes and Remove are always offered. Options and Course
			// depend on the product.
			var actions = new List<ContextMenuItem>
			{
				new ContextMenuItem(ButtonIcon.Quantity, "Quantity", () => QuantityClick?.Invoke(vh.Model)),
				new ContextMenuItem(ButtonIcon.Dollar, "Price", () => PriceClick?.Invoke(vh.Model))
			};

			if (product.HasOptionsOrLookup(LookupService.Value, SyncService.Value))
			{
				actions.Add(new ContextMenuItem(ButtonIcon.Options, "Options", () => OptionsClick?.Invoke(vh.Model)));
			}

			var courseNames = GetCourseNames();
			// Course4 only qualifies when it has a configured name, which matches Bind hiding an
			// unnamed Course4. ChoseInMultipleCourses also enables the Course entry.
			if (product.HasSetting2(ProductSettings2.Course1)
				|| product.HasSetting2(ProductSettings2.Course2)
				|| product.HasSetting2(ProductSettings2.Course3)
				|| (product.HasSetting2(ProductSettings2.Course4) && !string.IsNullOrEmpty(courseNames?.GetItemCourseName(SaleItemSettings.Course4)))
				|| product.HasSetting2(ProductSettings2.ChoseInMultipleCourses))
			{
				actions.Add(new ContextMenuItem(ButtonIcon.Take, "Course", () => CourseClick?.Invoke(vh.Model)));
			}

			actions.Add(new ContextMenuItem(ButtonIcon.Discount, "Discount", () => DiscountClick?.Invoke(vh.Model)));
			actions.Add(new ContextMenuItem(ButtonIcon.Note, "Notes", () => NotesClick?.Invoke(vh.Model)));
			actions.Add(new ContextMenuItem(ButtonIcon.Trash, "Remove", () => RemoveClick?.Invoke(vh.Model), true));
			ContextMenuPopup.Show(_context, vh.View, actions);
		}

		/// <summary>
		/// Reads the stored CourseConfig on each call. A missing or null value yields a new
		/// CourseConfig, so the result is never null.
		/// </summary>
		private CourseConfig GetCourseNames()
		{
			ExtendedSettingsHelper.TryGetObject("CourseConfig", out CourseConfig config);
			if (config == null)
			{
				config = new CourseConfig();
			}
			return config;
		}

		public void OnMenuModeChange(AndroidX.AppCompat.View.Menu.MenuBuilder p0)
		{
		}
	}
}
