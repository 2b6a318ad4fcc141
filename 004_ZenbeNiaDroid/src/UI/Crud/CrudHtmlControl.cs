/*
 * Shows an HTML string inside a CRUD card through a WebView. OnCreate finds the WebView, turns on
 * JavaScript and installs a SizingWebViewClient bound to the card. Setting Html stores the string
 * and loads it into the WebView.
 */
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using AndroidX.CardView.Widget;

namespace ZenbeNia.Droid.UI.Crud
{
    internal class CrudHtmlControl : ZenbeNia.Droid.Views.Crud.CrudControl
    {
        private WebView _crudWebView;
        private string _html;

        public CrudHtmlControl(Context context) : base(context)
        {
        }

        public string Html
        {
            get => _html;
            set => SetHtml(value);
        }

        public bool Visible
        {
            get => this.GetVisibility();
            set => this.SetVisibility(value);
        }

        protected override int LayoutId => Resource.Layout.crud_html_control_merged;

        protected override void OnCreate(Android.Views.View view)
        {
            _crudWebView = FindViewById<WebView>(Resource.Id.crudWebView);
            if (_crudWebView is not null)
            {
                _crudWebView.Settings.JavaScriptEnabled = true;
                _crudWebView.SetWebViewClient(new SizingWebViewClient(CardView));
            }
        }

        private void SetHtml(string value)
        {
            _html = value;
            if (_crudWebView is not null)
            {
                // A null base URL and null history URL load the string as a standalone page. If
                // the WebView was not found, the value is only stored.
                _crudWebView.LoadDataWithBaseURL(null, _html, "text/html", "utf-8", null);
            }
        }
    }
}
