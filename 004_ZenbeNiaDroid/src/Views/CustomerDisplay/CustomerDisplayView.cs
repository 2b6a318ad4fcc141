/*
 * Android Presentation that shows the customer-facing sale on a secondary Display: a scrolling
 * item list through DisplayItemAdapter, the totals, and an optional QR code with a message. Each
 * update method wraps its work in ViewBase.Current.RunOnUiThread, so it can be called from any
 * thread. All of them use views found in OnCreate, which must have run first.
 */
using Android.App;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Plugin.CurrentActivity;
using ZenbeNia.Droid.UI;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Windows.Views.CustomerDisplay;
using System.Collections.Generic;
using ZXing;
using Android.Graphics;
using System;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid.Views.CustomerDisplay
{
    internal class CustomerDisplayView : Presentation
    {
        DisplayItemAdapter _adapter;
        ExtendedListView _customerDisplayList;
        Android.Widget.TextView _customerDisplayTotal;
        Android.Widget.TextView _customerDisplayItems;
        Android.Widget.TextView _textQrMessage;
        Android.Widget.FrameLayout _qrContainer;
        Android.Widget.ImageView _qrImageView;

        public CustomerDisplayView(Android.Content.Context outerContext, Android.Views.Display display) :
            base(outerContext, display)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The content has to be set before the FindViewById calls below, which search this
            // layout.
            SetContentView(Resource.Layout.customer_display_layout);


            _adapter = new DisplayItemAdapter();

            _customerDisplayList = FindViewById<ExtendedListView>(Resource.Id.customerDisplayList);
            // The layout manager and adapter are attached only when the list view is found.
            if (_customerDisplayList != null)
            {
                _customerDisplayList.SetLayoutManager(new LinearLayoutManager(Context));
                _customerDisplayList.SetAdapter(_adapter);
            }
            _customerDisplayTotal = FindViewById<Android.Widget.TextView>(Resource.Id.customerDisplayTotal);
            _customerDisplayItems = FindViewById<Android.Widget.TextView>(Resource.Id.customerDisplayItems);
            _customerDisplayTotalPaid = FindViewById<Android.Widget.TextView>(Resource.Id.customerDisplayTotalPaid);

            _qrContainer = FindViewById<Android.Widget.FrameLayout>(Resource.Id.qrContainer);
            _textQrMessage = FindViewById<Android.Widget.TextView>(Resource.Id.textQrMessage);
            _qrImageView = FindViewById<Android.Widget.ImageView>(Resource.Id.qrImage);
        }

        protected override void OnStop()
        {
            // Empties the adapter when the presentation stops, so no items stay listed.
            _adapter?.Clear();
            base.OnStop();
        }

        internal void ClearSaleComplete()
        {
        }

        internal void ShowChange(decimal change, decimal cashPaid)
        {
        }

        internal void ShowQr(string data, string message)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                // A null or empty message hides the message line; the QR image is still generated.
                if (string.IsNullOrEmpty(message))
                {
                    _textQrMessage.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    _textQrMessage.Visibility = Android.Views.ViewStates.Visible;
                    _textQrMessage.Text = message;
                }

                // Any exception from encoding or drawing is discarded, which leaves the image and
                // container as they were; the message line has already been updated by then.
                try
                {
                    var writer = new ZXing.QrCode.QRCodeWriter();
                    // Encodes data into a 200 by 200 matrix and copies it pixel by pixel into a
                    // bitmap of the same size, with true cells black and false cells white.
                    var matrix = writer.encode(data, BarcodeFormat.QR_CODE, 200, 200);
                    var bitmap = Bitmap.CreateBitmap(200, 200, Bitmap.Config.Argb8888);
                    if (bitmap != null)
                    {
                        for (int x = 0; x < 200; x++)
                        {
                            for (int y = 0; y < 200; y++)
                            {
                                bitmap.SetPixel(x, y, matrix[x, y] ? Color.Black : Color.White);
                            }
                        }
                    }
                    _qrImageView.SetImageBitmap(bitmap);
                    _qrContainer.Visibility = Android.Views.ViewStates.Visible;
                }
                catch (Exception)
                {
                }
            });
        }

        internal void ClearQr()
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                // Hides the whole QR area and drops the bitmap from the image view.
                _textQrMessage.Text = "";
                _qrImageView.SetImageBitmap(null);
                _qrContainer.Visibility = Android.Views.ViewStates.Gone;
            });
        }

        internal void AddItem(CustomerDisplayItemViewModel item)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                _adapter.Add(item);
                // Scrolls to the added item's position so the newest line is in view.
                _customerDisplayList.ScrollToPosition(_adapter.IndexOf(item));
            });
        }

        internal void RemoveItem(CustomerDisplayItemViewModel item)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                _adapter.Remove(item);
            });
        }

        internal void ShowItems(List<CustomerDisplayItemViewModel> items)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                _adapter.SetItems(items);
                // Scrolls to the last of the new items; an empty list skips scrolling.
                if (items.Count > 0)
                {
                    _customerDisplayList.ScrollToPosition(items.Count - 1);
                }
            });
        }

        internal void ShowTotal(string value)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                _customerDisplayTotal.Text = value;
            });
        }

        internal void ShowItemTotal(string value)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                _customerDisplayItems.Text = value;
                // Hides the item count line when the value is null or empty.
                _customerDisplayItems.SetVisibility(!string.IsNullOrEmpty(value));
            });
        }

        private Android.Widget.TextView _customerDisplayTotalPaid;
        internal void ShowTotalPaid(string value)
        {
            ViewBase.Current.RunOnUiThread(() =>
            {
                // The paid line is hidden for null, empty or exactly the text "$0.00", and shown
                // for any other text.
                _customerDisplayTotalPaid.SetVisibility(!string.IsNullOrEmpty(value) && !value.Equals("$0.00"));
                _customerDisplayTotalPaid.Text = value;
            });
        }

    }
}
