/*
 * Activity that shows the entire log file as plain text, scrollable both ways. It nests a
 * horizontal scroll view inside a vertical one, with the text view inside that, so long lines stay
 * unwrapped. If the file cannot be read, a message box shows the error and the text stays empty.
 * When the view opens it jumps to the bottom, where the newest entries are.
 */
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Content;
using Android.OS;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic;
using ViewBase = ZenbeNia.Droid.Views.Framework.ViewBase;

namespace ZenbeNia.Droid.Platform.Logging
{
    [Activity(Theme = "@style/ZenbeNiaTheme", WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class LogViewer : ViewBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var scrollv = new ScrollView(this)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
            };
            var scrollh = new HorizontalScrollView(this)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
            };
            var txtLog = new TextView(this)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent),
            };
            try
            {
                // Reads the entire file into one string, so memory use grows with the size of the
                // log.
                txtLog.Text = System.IO.File.ReadAllText(FileLogger.LogPathD);
            }
            catch (System.Exception ex)
            {
                IoC.Resolve<IMessageBox>().ShowMessage("Error", ex.Message);
            }
            scrollv.AddView(scrollh);
            scrollh.AddView(txtLog);
            SetContentView(scrollv);
            // Posting defers the scroll until after layout. Before layout the content has no
            // height and FullScroll would not move.
            scrollv.Post(new System.Action(() =>
            {
                scrollv.FullScroll(FocusSearchDirection.Down);
            }));
        }
    }
}
