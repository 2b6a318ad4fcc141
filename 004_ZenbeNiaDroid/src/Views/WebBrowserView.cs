/*
 * Shows a full-screen dialog containing a WebView and a linear progress bar, for app logic that
 * opens pages through IWebBrowserView. SetupViewInterface enables JavaScript and DOM storage and
 * installs two clients. The WebViewClient asks ShouldNavigate before each link load and raises
 * CloseRequested when the main page fails. The WebChromeClient drives the progress bar and answers
 * JavaScript alert, confirm and prompt with native dialogs. Navigate resets the bar to
 * indeterminate, and the chrome client switches it to real progress and hides it at 100.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Webkit;
using AndroidX.Core.Content;
using AndroidX.AppCompat.App;
using Android.Graphics;
using Android.Widget;
using Google.Android.Material.ProgressIndicator;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using Xamarin.Essentials;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using App = Android.App;
using WebView = Android.Webkit.WebView;

namespace ZenbeNia.Droid.Views
{
   [FullScreenDialog]
   public class WebBrowserView : DialogViewBase<IWebBrowserView>, IWebBrowserView
   {
      private LinearProgressIndicator _progressIndicator;

      public override int LayoutId => Resource.Layout.WebBrowser;

      /// <summary>
      /// Null until SetupViewInterface runs, which is why Navigate checks it.
      /// </summary>
      protected WebView WebView { get; private set; }

      public IButton Cancel => BackButton;
      public event EventHandler CloseRequested;
      /// <summary>
      /// Returning false blocks a link, while a null handler lets every link load.
      /// </summary>
      public Func<string, bool> ShouldNavigate { get; set; }
      public WebBrowserView()
      {
      }


      public override void SetupViewInterface(View view)
      {
         _progressIndicator = view.FindViewById<LinearProgressIndicator>(Resource.Id.browserProgressIndicator);
         _progressIndicator.TrackColor = Color.White;
         _progressIndicator.SetIndicatorColor(UiExtensions.GetThemeColor());

         WebView = view.FindViewById<WebView>(Resource.Id.browserWebView);
         WebView.Settings.JavaScriptEnabled = true;
         WebView.Settings.DomStorageEnabled = true;
         // The lambda turns a missing handler into true: with ShouldNavigate null, null != false
         // holds, so the client returns false and the WebView loads the link. OnCloseRequested is
         // the failure callback, so a main page error raises CloseRequested.
         WebView.SetWebViewClient(new WebBrowserViewClient(url => ShouldNavigate?.Invoke(url) != false, OnCloseRequested));

         // This constructor leaves the activity unset, so this client returns false from
         // OnShowFileChooser.
         WebView.SetWebChromeClient(new Chrome(Context, _progressIndicator));
         

      }

      protected void OnCloseRequested()
      {
         CloseRequested?.Invoke(this, EventArgs.Empty);
      }

      public void Navigate(string url)
      {
         if (WebView == null)
         {
            return;
         }
         // The bar starts at 0 and indeterminate until OnProgressChanged reports the first real
         // value.
         _progressIndicator.SetProgressCompat(0, true);
         _progressIndicator.Indeterminate = true;
         _progressIndicator.Visibility = ViewStates.Visible;

         WebView.LoadUrl(url);
      }

      public void LoadHtml(string html)
      {
         WebView.LoadHtml(html);
      }


      internal class Chrome : WebChromeClient
      {
         private readonly Context _context;
         private readonly LinearProgressIndicator _progressIndicator;

         /// <summary>
         /// Set only by the activity constructor; without it the file chooser is refused.
         /// </summary>
         private AppCompatActivity _activity;

         /// <summary>
         /// Pending file chooser callback. The WebView expects one value per callback, either
         /// results or null, and the field is cleared after it is answered.
         /// </summary>
         private IValueCallback _filePathCallback;
         /// <summary>
         /// Tags the chooser launch so that OnActivityResult can ignore other results.
         /// </summary>
         private const int FileChooserRequestCode = 1001;

         internal Chrome(Context context, LinearProgressIndicator progressIndicator)
         {
            _context = context;
            _progressIndicator = progressIndicator;
         }

         internal Chrome(Context context, AppCompatActivity activity)
         {
            _activity = activity;
            _context = context;
         }

         internal Chrome(Context context)
         {
            _context = context;
         }

         public override void OnProgressChanged(WebView view, int newProgress)
         {
            base.OnProgressChanged(view, newProgress);

            // Instances built without a progress bar run only the base logic.
            if (_progressIndicator == null)
            {
               return;
            }

            _progressIndicator.Indeterminate = false;
            _progressIndicator.SetProgressCompat(newProgress, true);
            if (newProgress == 100)
            {
               // Invisible, unlike Gone, keeps the bar's space in the layout, so the page does not
               // shift when the bar hides.
               _progressIndicator.Visibility = ViewStates.Invisible;
               return;
            }

            // Any value below 100 shows the bar again, for example when a link inside the page
            // starts a new load without Navigate.
            _progressIndicator.Visibility = ViewStates.Visible;
         }

         /// <summary>
         /// Returning true tells the WebView the dialog handles the result, so each button must
         /// confirm or cancel it, and so must Back or a tap outside the dialog.
         /// </summary>
         public override bool OnJsConfirm(WebView view, string url, string message, JsResult result)
         {
            var dialog = new AlertDialog.Builder(_context)
                  .SetTitle("ZenbeNia")
                  .SetMessage(message)
                  .SetPositiveButton("Ok", (s, e) => result.Confirm())
                  .SetNegativeButton("Cancel", (s, e) => result.Cancel()).Create();
            dialog.CancelEvent += (s, e) => result.Cancel();
            dialog.Show();
            return true;
         }

         public override bool OnJsAlert(WebView view, string url, string message, JsResult result)
         {
            var dialog = new AlertDialog.Builder(_context)
                  .SetTitle("ZenbeNia")
                  .SetMessage(message)
                  .SetPositiveButton("Ok", (s, e) => result.Confirm()).Create();
            // An alert has only Ok, so dismissing it with Back or an outside tap cancels the
            // result instead of confirming it.
            dialog.CancelEvent += (s, e) => result.Cancel();
            dialog.Show();

            return true;
         }

         public override bool OnJsPrompt(WebView view, string url, string message, string defaultValue, JsPromptResult result)
         {
            var input = new EditText(_context);
            input.InputType = Android.Text.InputTypes.ClassText;
            // The field starts with the page's default value, and Ok returns whatever text it
            // holds then.
            input.Text = defaultValue;

            var dialog = new AlertDialog.Builder(_context)
                  .SetTitle("ZenbeNia")
                  .SetView(input)
                  .SetMessage(message)
                  .SetPositiveButton("Ok", (s, e) =>
                  {
                     result.Confirm(input.Text);
                  })
                  .SetNegativeButton("Cancel", (s, e) =>
                  {
                     result.Cancel();
                  }).Create();
            dialog.CancelEvent += (s, e) => result.Cancel();
            dialog.Show();

            return true;
         }



         public override bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams)
         {
            if (_activity == null)
            {
               return false;
            }

            // Cancel any previous callback
            _filePathCallback?.OnReceiveValue(null);
            // The new callback is stored so that OnActivityResult can answer it later.
            _filePathCallback = filePathCallback;

            var intent = fileChooserParams.CreateIntent();
            // Replaces the accept types the page asked for with any file type; OPENABLE limits
            // picks to content that can be opened as a stream.
            intent.SetType("*/*");
            intent.AddCategory("android.intent.category.OPENABLE");

            if (intent.ResolveActivity(_activity.PackageManager) != null)
            {
               // The pick is delivered to the activity, and the callback stays pending until
               // OnActivityResult is called with this request code.
               _activity.StartActivityForResult(intent, FileChooserRequestCode);
            }
            else
            {
               // Without a picker app the callback is answered with null at once, so the WebView
               // is not left waiting.
               _filePathCallback.OnReceiveValue(null);
               _filePathCallback = null;
               Toast.MakeText(_activity, "No file picker available on this device", ToastLength.Long).Show();
            }

            // True tells the WebView this client has taken charge of the callback, which holds in
            // both branches.
            return true;
         }

         /// <summary>
         /// This is not an override, so it runs only when the activity's result is passed on to it.
         /// </summary>
         public void OnActivityResult(int requestCode, App.Result resultCode, Intent data)
         {
            // Other request codes, and results that arrive with no pending callback, are ignored.
            if (requestCode != FileChooserRequestCode || _filePathCallback == null)
               return;

            Android.Net.Uri[] results = null;

            if (resultCode == App.Result.Ok && data != null)
            {
               // ClipData is checked first because a multi-select returns its picks there; for
               // example, three picked files give a three-element array, while a single pick may
               // arrive only in Data.
               if (data.ClipData != null)
               {
                  int count = data.ClipData.ItemCount;
                  results = new Android.Net.Uri[count];
                  for (int i = 0; i < count; i++)
                     results[i] = data.ClipData.GetItemAt(i).Uri;
               }
               else if (data.Data != null)
               {
                  results = new[] { data.Data };
               }
            }

            // A cancelled or empty result sends null, which the WebView treats as no file chosen.
            _filePathCallback.OnReceiveValue(results);
            _filePathCallback = null;
         }
      }

      internal class WebBrowserViewClient : WebViewClient
      {
         private readonly Func<string, bool> _shouldNavigate;
         private readonly Action _navigationFailed;

         public WebBrowserViewClient(Func<string, bool> shouldNavigate, Action navigationFailed)
         {
            _shouldNavigate = shouldNavigate;
            _navigationFailed = navigationFailed;
         }

         public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
         {
            // True stops the WebView from loading the URL, so the result is the inverse of the
            // navigate decision.
            return !_shouldNavigate(request.Url.ToString());
         }

         /// <summary>
         /// Any resource error raises this, including failed subresources; only a main page error
         /// counts as a failed navigation.
         /// </summary>
         public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
         {
            if (!request.IsForMainFrame)
            {
               return;
            }
            _navigationFailed?.Invoke();
         }
      }

   }
}
