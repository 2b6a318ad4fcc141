using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views
{
    /// <summary>
    /// A list to pick from, with cancel (the toolbar's back) and accept (XchangeIT terminal connect).
    /// </summary>
    public class GenericListView : DialogViewBase<IGenericListView>, IGenericListView
    {
        public override int LayoutId => Resource.Layout.GenericListView;

        public IListView ListView { get; private set; }

        public IButton Cancel => BackButton;

        public IButton Accept { get; private set; }

        public override void SetupViewInterface(AView view)
        {
            Accept = CreateToolbarGenericAccept();
            ListView = view.FindViewById<ExtendedListView>(Resource.Id.genericList).SetupWith(new XchangeITItemAdapter());
        }

        /// <summary>
        /// Each row shows the terminal on the left and the sale on the right; tapping it runs the
        /// item's ClickCommand.
        /// </summary>
        class XchangeITItemAdapter : SimpleItemAdapter<XchangeITListItem>
        {
            protected override void Bind(SimpleItemViewHolder<XchangeITListItem> vh, XchangeITListItem item)
            {
                vh.LeftText = item.TerminalText;
                vh.RightText = item.Text;
                vh.Clicked = () => item.ClickCommand?.Execute(null);
                vh.Clickable = true;
            }
        }
    }
}
