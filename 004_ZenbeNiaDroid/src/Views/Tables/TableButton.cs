/*
 * Renders one table of a floor plan as an Android view inflated from a layout and exposes it to
 * app logic through ITableButton. Setting Table restyles the walls, desk, label and clickability
 * from the table's type. SetPosition places the view inside a RelativeLayout parent, converting dp
 * to pixels with the screen density. The lock, person icon, guest count and label are toggled by
 * properties that read their state back from view visibility. Short clicks pass a double-click
 * guard before raising Clicked, and long clicks open the Menu items as a popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.Model;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using View = Android.Views.View;

namespace ZenbeNia.Droid.Views.Tables
{
   public class TableButton : RelativeLayout, ITableButton
   {
      private Table _table;
      private RelativeLayout _root;
      private View _vertWall;
      private View _horizWall;
      private View _desk;
      private TextView _label;
      private ImageView _tablePerson;
      private ImageView _lock;
      private TextView _tableGuests;
      private float _density;
      /// <summary>
      /// Last dp position and size passed to SetPosition, kept so that an identical call can skip
      /// rebuilding the layout params.
      /// </summary>
      private int _x;
      private int _y;
      private int _w;
      private int _h;
      private byte? _guests;

      public Table Table
      {
         get { return _table; }
         set
         {
            // The table must be non-null, because UpdateStyle reads its Type and Color straight
            // away.
            _table = value;
            UpdateStyle(value);
         }
      }

      public bool HasItems
      {
         // No separate flag is kept: the icon's visibility is the state, so the getter reflects
         // whatever the setter last applied.
         get { return _tablePerson.Visibility == ViewStates.Visible; }
         set { _tablePerson.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
      }

      public bool Locked
      {
         get { return _lock.Visibility == ViewStates.Visible; }
         set { _lock.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
      }

      public bool Visible
      {
         get { return Visibility == ViewStates.Visible; }
         set { Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
      }

      public string Text
      {
         get { return _label.Text; }
         set { _label.Text = value; }
      }

      public TableDataX Data { get; set; }
      public IEnumerable<ContextMenuItem> Menu { get; set; }

      public bool PartiallyVisible
      {
         // The exact float comparison works because this setter only writes 0.5f or 1f; an Alpha
         // set elsewhere to any other value reads as false.
         get { return Alpha == 0.5f; }
         set
         {
            Alpha = value ? 0.5f : 1f;
         }
      }

      public byte? Guests
      {
         get { return _guests; }
         set
         {
            _guests = value;
            if (_guests != null)
            {
               _tableGuests.Text = _guests.Value.ToString();
               _tableGuests.SetVisibility(true);
            }
            else
            {
               _tableGuests.SetVisibility(false);
            }
         }
      }
      public ITextBlock Balance { get; private set; }
      public TableButton(Context context) : base(context)
      {
         var inflater = context.GetSystemService("layout_inflater") as LayoutInflater;
         // When a root is passed, Inflate attaches the layout to this view and returns that root,
         // so _root is this TableButton itself; the click handlers and Clickable therefore act on
         // the whole button.
         _root = inflater.Inflate(Resource.Layout.TableView, this) as RelativeLayout;
         _root.Click += _root_Click;
         _root.LongClick += _root_LongClick;

         _vertWall = _root.FindViewById<View>(Resource.Id.testVerticalWall);
         _horizWall = _root.FindViewById<View>(Resource.Id.testHorizontalWall);
         _desk = _root.FindViewById<View>(Resource.Id.table_desk);
         _label = _root.FindViewById<TextView>(Resource.Id.TableLabel);
         _tablePerson = _root.FindViewById<ImageView>(Resource.Id.table_person);
         _lock = _root.FindViewById<ImageView>(Resource.Id.table_lock);
         _tableGuests = _root.FindViewById<TextView>(Resource.Id.table_guests);
         // Density is the factor GetSize uses to turn dp into pixels, for example 2.0 where 1 dp
         // is 2 px.
         _density = context.Resources.DisplayMetrics.Density;

         Balance = _root.FindViewById<ExtendedTextBlock>(Resource.Id.Footer);
      }

      private void _root_LongClick(object sender, View.LongClickEventArgs e)
      {
         var menu = Menu;
         // A null or empty menu shows nothing; Count() enumerates the sequence, so a lazy Menu is
         // evaluated here.
         if (menu == null || menu.Count() == 0)
         {
            return;
         }
         ContextMenuPopup.Show(Context, this, menu);
      }

      public event Action<ITableButton> Clicked;
      private void _root_Click(object sender, EventArgs e)
      {
         // When the guard reports a repeated tap, the click is dropped and Clicked is not raised.
         if (DoubleClickPrevention.Prevent())
         {
             return;
         }

         Clicked?.Invoke(this);
      }

      /// <summary> dp </summary>
      public void SetPosition(int x, int y, int w, int h)
      {
         // The early return needs RelativeLayout params to be set already, so a call made before
         // any are assigned still applies, even when the values match the zero defaults.
         if (LayoutParameters is RelativeLayout.LayoutParams && _x == x && _y == y && _w == w && _h == h)
         {
            return;
         }
         _x = x;
         _y = y;
         _w = w;
         _h = h;
         // Example: at density 1.5, w 75, h 50 and x 10 give a 112 by 75 px view with a 15 px left
         // margin.
         var pars = new RelativeLayout.LayoutParams(GetSize(w), GetSize(h));
         pars.LeftMargin = GetSize(x);
         pars.TopMargin = GetSize(y);
         LayoutParameters = pars;
      }

      private int GetSize(int val)
      {
         // The cast truncates: 3 dp at density 1.5 is 4.5 and becomes 4 px.
         return (int)(val * _density);
      }

      private void UpdateStyle(Table table)
      {
         // For any type at most one of the two walls and the desk is visible; types outside these
         // lists hide all three.
         _vertWall.Visibility = table.Type == TableType.wall ? ViewStates.Visible : ViewStates.Gone;
         _horizWall.Visibility = table.Type == TableType.windowWall ? ViewStates.Visible : ViewStates.Gone;
         _desk.Visibility = table.Type == TableType.customInteractive || table.Type == TableType.circle || table.Type == TableType.Round ||  table.Type == TableType.Square ? ViewStates.Visible : ViewStates.Gone;

         // Autocolor tables to brown if not set
         if (table.Type == TableType.circle)
         {
            // Androids round rect doesnt work
            var shape = new GradientDrawable(); 
            shape.SetShape(ShapeType.Oval);
            // A circle with no Color gets Android's predefined brown.
            shape.SetColor(table.Color != null ? table.Color.Value.ToAndroidColor() : Android.Graphics.Color.Brown);
            _desk.Background = shape;
         }
         else
         {
            // customInteractive desks are black whatever Color holds; other types use Color or the
            // fallback value.
            _desk.SetBackgroundColor(table.Type == TableType.customInteractive ? Android.Graphics.Color.Black : (table.Color ?? 0x8B4513).ToAndroidColor());
         }

         // customInteractive shows a desk but stays non-clickable, and walls are never clickable.
         _root.Clickable = table.Type == TableType.Square || table.Type == TableType.circle || table.Type == TableType.Round;
         // The label shows and hides with the desk, so walls carry no label.
         _label.Visibility = _desk.Visibility;
      }
   }
}
