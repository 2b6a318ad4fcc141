/*
 * Web view client that, when a page finishes loading, asks it for document.body.scrollHeight
 * through JavaScript. It then sets the WebView's layout height to that value scaled by the screen
 * density, so the view grows to fit its content.
 */
using Android.Content.Res;
using Android.Views;
using Android.Webkit;
using Java.Interop;

namespace ZenbeNia.Droid.UI
{
	internal class SizingWebViewClient : WebViewClient
	{
		private readonly View _container;

		public SizingWebViewClient(View container)
		{
			_container = container;
		}

		public override void OnPageFinished(WebView view, string url)
		{
			base.OnPageFinished(view, url);
			view.EvaluateJavascript("document.body.scrollHeight", new HeightAdjustmentCallback(view));
		}

		private class HeightAdjustmentCallback : Java.Lang.Object, IValueCallback
		{
			private readonly WebView _webView;

			public HeightAdjustmentCallback(WebView webView)
			{
				_webView = webView;
			}

			public void OnReceiveValue(Java.Lang.Object value)
			{
				// Results that are not numeric strings are ignored, and the view keeps its current
				// height.
				if (value is Java.Lang.String result && int.TryParse(result.ToString(), out var contentHeight))
				{
					var density = _webView.Context.Resources.DisplayMetrics.Density;
					// For example, a scrollHeight of 500 at density 2.0 gives a height of 1000
					// pixels.
					var densityAdjustedHeight = (int)(contentHeight * density);
					var layoutParams = _webView.LayoutParameters;
					layoutParams.Height = densityAdjustedHeight;
					// The params object is assigned back so the view requests a new layout with
					// the new height.
					_webView.LayoutParameters = layoutParams;
				}
			}
		}
	}
}
